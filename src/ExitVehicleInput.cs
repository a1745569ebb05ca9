/*
 * Offers a single button for a vehicle node. ExitVehicleHelper places the exit-button prefab at
 * the node's gizmo position, facing the gizmo's forward, and registers it with the shared helper
 * base. ExitVehicleInput waits for that press and then returns an ExitVehicleCommand with the exit
 * node and the target node, returning null before that.
 */
using UnityEngine;

namespace Game
{
    public class ExitVehicleHelper : InteractionInputHelper
    {
        public ExitVehicleHelper(Player player, Node node)
        {
            var prefabs = Sticky.Utils.Services.GlobalServiceLocator.Instance.Get<InteractionPrefabs>();
            // The node's source element must implement IGizmo, or the cast yields null and the
            // next line throws.
            var gizmo = node.SourceElement as IGizmo;
            var gizmoForward = gizmo.GizmoForward();
            var gizmoPos = gizmo.GizmoPosition();

            var interactor = prefabs.InstantiateInteractionPrefab(InteractionPrefabs.InteractionType.ExitButton, gizmoPos, gizmoForward);

            AddInteractor(interactor, node);

        }
    }
    public class ExitVehicleInput : IPuzzleInput
    {
        private readonly InteractionInputHelper inputHelper;
        private readonly Player player;
        private readonly LevelGraph graph;
        private readonly Node vehicleExit;
        private readonly Node target;
        public ExitVehicleInput(Player player, LevelGraph graph, Node vehicleExit, Node target)
        {
            this.player = player;
            this.graph = graph;
            this.target = target;
            this.vehicleExit = vehicleExit;
            inputHelper = new ExitVehicleHelper(player, vehicleExit);
        }

        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new ExitVehicleCommand(player, graph, vehicleExit, target);
            }
            return null;
        }
    }
}
