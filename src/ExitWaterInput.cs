/*
 * Waits until MoveInputHelper matches a swipe to one of the given links, then returns an
 * ExitWaterCommand for that link. Before a match GetCommand returns null. Dispose removes the
 * helper's swipe handler.
 */
using System.Collections.Generic;

namespace Game
{
    public class ExitWaterInput : IPuzzleInput
    {

        private readonly MoveInputHelper inputHelper;
        private readonly Player player;

        public ExitWaterInput(Player player, List<Link> links)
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

        private ExitWaterCommand CreateCommand()
        {
            var link = inputHelper.DetectedLink;

            if (link != null)
            {
                return new ExitWaterCommand(player, link);
            }

            return null;
        }
    }
}
