/*
 * Shows an ignite button on each flammable node through IgniteInputHelper. Once any of them is
 * pressed, GetCommand returns an IgniteCommand for the pressed node, taken from InteractedObject,
 * and returns null before that.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game
{
    public class IgniteInput : IPuzzleInput
    {
        private readonly Player player;
        private readonly IgniteInputHelper inputHelper;

        public IgniteInput(Player player, ICollectible tool, IEnumerable<Node> flammables, LevelGraph graph)
        {
            this.player = player;
            inputHelper = new IgniteInputHelper(player, flammables);
        }

        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new IgniteCommand(player, inputHelper.InteractedObject);
            }
            return null;
        }
    }
}
