/*
 * Maps a swipe onto one of the offered links through MoveInputHelper and, once a link is detected,
 * returns an ExitStairsCommand for it. GetCommand gives null until then. Links are measured from
 * the player's node at construction, and Dispose detaches the helper from the swipe queue.
 */
using System.Collections.Generic;

namespace Game
{
    public class ExitStairsInput : IPuzzleInput
    {

        private readonly MoveInputHelper inputHelper;
        private readonly Player player;

        public ExitStairsInput(Player player, List<Link> links)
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

        private ExitStairsCommand CreateCommand()
        {
            var link = inputHelper.DetectedLink;

            if (link != null)
            {
                return new ExitStairsCommand(player, link);
            }

            return null;
        }
    }
}
