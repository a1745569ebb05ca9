/*
 * Turns a swipe into a climb. A MoveInputHelper watches swipes against the given links, and
 * GetCommand returns a ClimbCommand for the detected link, or null until one is found. Dispose
 * releases the helper's swipe subscription.
 */
using System.Collections.Generic;


namespace Game
{
	public class ClimbInput : IPuzzleInput
	{

		private readonly MoveInputHelper inputHelper;
		private readonly Player player;

		public ClimbInput(Player player, List<Link> links)
		{
			this.player = player;
			this.inputHelper = new MoveInputHelper(player, links);
		}
		public void Dispose()
		{
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand()
		{
			return CreateCommand();
		}

		private ClimbCommand CreateCommand()
		{
			var link = inputHelper.DetectedLink;

			if (link != null)
			{
				return new ClimbCommand(player, link);
			}

			return null;
		}
	}
}
