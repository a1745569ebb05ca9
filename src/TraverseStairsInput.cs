using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Turns a swipe toward one of the given links into a step from stairs to stairs.
	/// </summary>
	public class TraverseStairsInput : IPuzzleInput {
		private readonly MoveInputHelper inputHelper;
		private readonly Player player;

		public TraverseStairsInput(Player player, List<Link> links) {
			this.player = player;
			this.inputHelper = new MoveInputHelper(player, links);
		}

		public void Dispose() {
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand() {
			// Null until a swipe matches a link.
			var link = inputHelper.DetectedLink;
			if (link != null) {
				return new TraverseStairsCommand(player, link);
			}
			return null;
		}
	}
}
