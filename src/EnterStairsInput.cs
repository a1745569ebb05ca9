/*
 * Turns a swipe toward one of the given links into stair entry. MoveInputHelper picks the link
 * whose on-screen direction best matches the swipe, and GetCommand then returns an
 * EnterStairsCommand for it. GetCommand returns null until a link is detected.
 */
using System.Collections.Generic;

namespace Game
{
    public class EnterStairsInput : IPuzzleInput
    {

        private readonly MoveInputHelper inputHelper;
        private readonly Player player;

        public EnterStairsInput(Player player, List<Link> links)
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

        private EnterStairsCommand CreateCommand()
        {
            var link = inputHelper.DetectedLink;

            if (link != null)
            {
                return new EnterStairsCommand(player, link);
            }

            return null;
        }
    }
}
