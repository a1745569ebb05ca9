/*
 * Waits for a swipe that MoveInputHelper can match to one of the candidate links, then returns an
 * EnterWaterCommand for that link. Until a match, GetCommand yields null. Dispose stops the helper
 * from listening for swipes.
 */
using System.Collections.Generic;

namespace Game
{
    public class EnterWaterInput : IPuzzleInput
    {

        private readonly MoveInputHelper inputHelper;
        private readonly Player player;

        public EnterWaterInput(Player player, List<Link> links)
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

        private EnterWaterCommand CreateCommand()
        {
            var link = inputHelper.DetectedLink;

            if (link != null)
            {
                return new EnterWaterCommand(player, link);
            }

            return null;
        }
    }
}
