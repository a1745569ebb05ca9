/*
 * Waits until MoveInputHelper matches a swipe to one of the links, then returns a FallCommand for
 * that link. GetCommand gives null before a match.
 */
using System.Collections.Generic;

namespace Game
{
	public class FallInput : IPuzzleInput
	{
		private readonly MoveInputHelper inputHelper;
		private readonly Player player;

		public FallInput(Player player, List<Link> links)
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

		private FallCommand CreateCommand()
		{
			var link = inputHelper.DetectedLink;

			if (link != null)
			{
				return new FallCommand(player, link);
			}

			return null;
		}

	}
}
