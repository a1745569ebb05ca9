using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers entering water from a neighbouring surface, swimming from water to water, and
	/// climbing out of the water. A player in a vehicle drives instead.
	/// </summary>
	public class WaterRule : IPuzzleRule {
		private readonly Player player;
		private readonly LevelGraph graph;
		private List<Link> enterLinks = new List<Link>();
		private List<Link> swimLinks = new List<Link>();
		private List<Link> exitLinks = new List<Link>();

		public WaterRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
			enterLinks = new List<Link>();
			swimLinks = new List<Link>();
			exitLinks = new List<Link>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null) {
				return;
			}
			var inWater = source.SourceElement.IsSwimmable();
			var candidates = graph.GetLinksFrom(source);
			for (int i = 0; i < candidates.Count; i++) {
				if (candidates[i].Other(source).SourceElement.IsSwimmable()) {
					(inWater ? swimLinks : enterLinks).Add(candidates[i]);
				} else if (inWater) {
					exitLinks.Add(candidates[i]);
				}
			}
		}

		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var inputs = new List<IPuzzleInput>();
			if (enterLinks.Count > 0) {
				inputs.Add(new EnterWaterInput(player, enterLinks));
			}
			if (swimLinks.Count > 0) {
				inputs.Add(new SwimInput(player, swimLinks));
			}
			if (exitLinks.Count > 0) {
				inputs.Add(new ExitWaterInput(player, exitLinks));
			}
			return inputs;
		}
	}
}
