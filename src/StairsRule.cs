using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers stepping onto stairs from a neighbouring surface, from stairs to stairs, and off the
	/// stairs. Links to or from water are the water's moves.
	/// </summary>
	public class StairsRule : IPuzzleRule {
		private readonly Player player;
		private readonly LevelGraph graph;
		private List<Link> enterLinks = new List<Link>();
		private List<Link> traverseLinks = new List<Link>();
		private List<Link> exitLinks = new List<Link>();

		public StairsRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
			enterLinks = new List<Link>();
			traverseLinks = new List<Link>();
			exitLinks = new List<Link>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null || source.SourceElement.IsSwimmable()) {
				return;
			}
			var onStairs = source.SourceElement is Stairs;
			var candidates = graph.GetLinksFrom(source);
			for (int i = 0; i < candidates.Count; i++) {
				var destination = candidates[i].Other(source).SourceElement;
				if (destination is Stairs) {
					(onStairs ? traverseLinks : enterLinks).Add(candidates[i]);
				} else if (onStairs && !destination.IsSwimmable()) {
					exitLinks.Add(candidates[i]);
				}
			}
		}

		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var inputs = new List<IPuzzleInput>();
			if (enterLinks.Count > 0) {
				inputs.Add(new EnterStairsInput(player, enterLinks));
			}
			if (traverseLinks.Count > 0) {
				inputs.Add(new TraverseStairsInput(player, traverseLinks));
			}
			if (exitLinks.Count > 0) {
				inputs.Add(new ExitStairsInput(player, exitLinks));
			}
			return inputs;
		}
	}
}
