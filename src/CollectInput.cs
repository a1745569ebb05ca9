/*
 * Offers a collect button on a single collectible node and turns a press into a pick-up.
 * CollectInputHelper places the button at the node's gizmo position and facing, then registers it
 * with the shared helper base, which sets InputReceived on a press. GetCommand then returns a
 * PickUpCommand, and returns null before that.
 */
using UnityEngine;


/// <summary>
/// Input when collecting an item
/// </summary>
namespace Game
{
    public class CollectInput : IPuzzleInput
    {
        private readonly CollectInputHelper inputHelper;
        private readonly Player player;

        private readonly Node collectible;
        public CollectInput(Player player, Node collectible)
        {
            this.player = player;
            this.collectible = collectible;
            this.inputHelper = new CollectInputHelper(player, collectible);
        }
        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new PickUpCommand(player, collectible);
            }
            return null;
        }
    }

    public sealed class CollectInputHelper : InteractionInputHelper
    {
        public CollectInputHelper(Player player, Node collectible)
        {
            // The node's source element must implement IGizmo, otherwise the cast gives null and
            // the next line throws.
            var gizmo = collectible.SourceElement as IGizmo;
            var gizmoPos = gizmo.GizmoPosition();
            var gizmoForward = gizmo.GizmoForward();
            var input = GenerateInputComponent(InteractionPrefabs.InteractionType.CollectButton, gizmoPos, gizmoForward);

            AddInteractor(input, collectible);
        }
    }
}
