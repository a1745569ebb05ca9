/*
 * Puts a single button on the vehicle entrance node using ExitVehicleHelper, the same helper
 * ExitVehicleInput uses, and returns an EnterVehicleCommand once the button is pressed. Before
 * that GetCommand returns null. Dispose clears the node's highlight and disposes the button.
 */
using UnityEngine;

namespace Game
{
    public class EnterVehicleInput : IPuzzleInput
    {
        private readonly InteractionInputHelper inputHelper;
        private readonly Player player;
        private readonly LevelGraph graph;
        private readonly Node vehicleEntrance;
        public EnterVehicleInput(Player player, LevelGraph graph, Node vehicleEntrance)
        {
            this.player = player;
            this.graph = graph;
            this.vehicleEntrance = vehicleEntrance;
            inputHelper = new ExitVehicleHelper(player, vehicleEntrance);
        }

        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new EnterVehicleCommand(player, graph, vehicleEntrance);
            }
            return null;
        }
    }
}
