/*
 * Shows a button that moves the player's current vehicle toward a target node.
 * MoveVehicleInputHelper places the button over the far node, facing along the object-to-far-node
 * vector passed through xoz(). MoveVehicleInput picks the bus or arrow button and, once it is
 * pressed, returns a MoveVehicleCommand with its forward flag.
 */
using UnityEngine;
using Swizzle;

namespace Game
{
    public sealed class MoveVehicleInputHelper : InteractionInputHelper
    {
        public MoveVehicleInputHelper(Node objectToPush, Node farNode, InteractionPrefabs.InteractionType? overrideButton = null)
        {
            var farPosIfY = farNode.SurfacePosition;
            var currentNodePos = objectToPush.Position;
            // The button sits at the far node but at the pushed object's height, and a bus uses
            // its SurfaceHeight instead. For example, a far node at (4,0,6) and an object at
            // (1,2,3) give (4,2,6), or (4,3,6) for a bus with SurfaceHeight 3.
            farPosIfY.y = currentNodePos.y;

            var element = objectToPush.SourceElement;
            if (element is Bus)
            {
                farPosIfY.y = (element as Bus).SurfaceHeight;
            }
            var input = GenerateInputComponent(!overrideButton.HasValue ? InteractionPrefabs.InteractionType.ArrowButton : overrideButton.Value, farPosIfY, (farNode.SurfacePosition - objectToPush.Position).xoz());

            AddInteractor(input, objectToPush);
        }
    }

    public class MoveVehicleInput : IPuzzleInput
    {
        private readonly InteractionInputHelper inputHelper;
        private readonly Player player;
        private readonly LevelGraph graph;

        private readonly Node targetNode;
        private readonly bool forward;
        public MoveVehicleInput(Player player, LevelGraph graph, Node targetNode, bool forward)
        {
            this.player = player;
            this.graph = graph;
            this.forward = forward;
            this.targetNode = targetNode;
            // The vehicle node is looked up in the graph from the player's current vehicle. This
            // caller always passes a button type, so the helper's ArrowButton default never
            // applies here.
            inputHelper = new MoveVehicleInputHelper(graph.GetNode(player.CurrentVehicle as PuzzleElement), targetNode, (player.CurrentVehicle is Bus) ? InteractionPrefabs.InteractionType.MoveBusButton : InteractionPrefabs.InteractionType.ArrowButton);
        }

        public void Dispose()
        {
            inputHelper.Dispose();
        }

        public IPuzzleCommand GetCommand()
        {
            if (inputHelper.InputReceived)
            {
                return new MoveVehicleCommand(player, graph, targetNode, forward);
            }
            return null;
        }
    }
}
