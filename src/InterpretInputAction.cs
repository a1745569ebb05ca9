/*
 * While active, turns the player's puzzle inputs into a command. Entry hooks the callback
 * service's update and the graph's recompute-complete event, then raises WaitingForInputEvent.
 * Each update polls every input and stores any command it returns on the player. After a graph
 * recompute, ValidateInputService rebuilds the input set. Leaving unhooks both handlers, disposes
 * the inputs and consumes them.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using Sticky.Utils.InputHandling;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class InterpretInputAction : Action
	{
        private Player player;
        private ICallbackService callbackService;
        private GlobalEvents globalEvents;
        private ValidateInputService inputService;
        private LevelGraph graph;

        public InterpretInputAction() {}

        public void InjectDependencies(
            ICallbackService callbackService,
            Player player,
            GlobalEvents globalEvents,
            ValidateInputService inputService,
            World world)
        {
            this.player = player;
            this.callbackService = callbackService;
            this.globalEvents = globalEvents;
            this.inputService = inputService;
            this.graph = world.Graph;
        }

        public override void OnActivate ()
        {
            base.OnActivate();
            callbackService.UpdateEvent += Update;
            graph.OnRecomputeComplete += Reset;
            globalEvents.Invoke (new WaitingForInputEvent());
        }

        public override void OnDeactivate ()
        {
            base.OnDeactivate();
            callbackService.UpdateEvent -= Update;
            // Both handlers are removed before the inputs are disposed, so no later update polls
            // disposed inputs.
            graph.OnRecomputeComplete -= Reset;

            for(int i = 0; i < player.Inputs.Count; i++)
            {
                player.Inputs[i].Dispose();
            }

            player.ConsumeInput();
        }

        private void Reset()
        {
            // Disposes the player's inputs and replaces them with fresh ones for the recomputed
            // graph; Update reads the new set.
            inputService.ReevaluateInput ();
        }

        private void Update ()
        {
            // While the player model is hidden, no input is polled and no command is set.
            if (player.Model.Hidden) {
                return;
            }

            for(int i = 0; i < player.Inputs.Count; i++)
            {
                var command = player.Inputs[i].GetCommand();
                if (command != null)
                {
                    // Every non-null command is stored in turn, so when several inputs yield one
                    // in the same update, the last in list order is kept.
                    player.SetCommand(command);
                }
            }
        }
	}
}
