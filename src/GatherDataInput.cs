/*
 * Reuses SwitchInputHelper on the data node. After the helper reports InputReceived, GetCommand
 * returns a GatherDataCommand for the player, level graph and data node, and returns null before
 * that. Dispose releases the helper.
 */
using UnityEngine;

namespace Game
{
    public class GatherDataInput : IPuzzleInput
    {
        private readonly SwitchInputHelper inputHelper;
        private readonly Player player;
        private readonly LevelGraph graph;
        private readonly Node dataNodeObject;
        public GatherDataInput(Player player, LevelGraph graph, Node dataNodeObject)
        {
            this.player = player;
            this.graph = graph;
            this.dataNodeObject = dataNodeObject;
            inputHelper = new SwitchInputHelper(player, dataNodeObject);
        }

        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new GatherDataCommand(player, graph, dataNodeObject);
            }
            return null;
        }
    }
}
