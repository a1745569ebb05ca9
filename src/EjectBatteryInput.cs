/*
 * Uses SwitchInputHelper on the switch node. Once the helper reports InputReceived, GetCommand
 * returns an EjectCommand built from the player, level graph and switch node, and it returns null
 * before that. Dispose releases the helper.
 */
using UnityEngine;

namespace Game
{
    public class EjectBatteryInput : IPuzzleInput
    {
        private readonly SwitchInputHelper inputHelper;
        private readonly Player player;
        private readonly LevelGraph graph;
        private readonly Node switchObject;
        public EjectBatteryInput(Player player, LevelGraph graph, Node switchObject)
        {
            this.player = player;
            this.graph = graph;
            this.switchObject = switchObject;
            inputHelper = new SwitchInputHelper(player, switchObject);
        }

        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new EjectCommand(player, graph, switchObject);
            }
            return null;
        }
    }
}
