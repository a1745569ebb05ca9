using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Turns a swipe toward one of the given links into a walk command; the links come from the
	/// caller and are not filtered here.
	/// </summary>
	public class WalkInput : IPuzzleInput {
		private readonly MoveInputHelper inputHelper;
		private readonly Player player;

		public WalkInput(Player player, List<Link> links) {
			this.player = player;
			this.inputHelper = new MoveInputHelper(player, links);
		}

		public void Dispose() {
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand() {
			return CreateCommand();
		}

		private WalkCommand CreateCommand() {
			// Stays null until a swipe matches a link.
			var link = inputHelper.DetectedLink;
			if (link != null) {
				return new WalkCommand(player, link);
			}
			return null;
		}
	}
}
