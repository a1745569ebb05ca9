using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Ends the level at once when the player stands on its exit.
	/// </summary>
	public class ExitRule : IPuzzleRule {
		private readonly Player player;
		private readonly LevelGraph graph;
		private List<Node> exits = new List<Node>();

		public ExitRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		/// <summary>
		/// Finds the level's exits.
		/// </summary>
		public void Evaluate() {
			exits = graph.GetNodes<LevelExit>();
		}

		public List<IPuzzleInput> GetInput() {
			var inputs = new List<IPuzzleInput>();
			if (exits.Contains(player.CurrentNode)) {
				inputs.Add(new NullInput(new ExitCommand(player, player.CurrentNode)));
			}
			return inputs;
		}
	}
}
