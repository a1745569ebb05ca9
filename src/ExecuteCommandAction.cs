/*
 * A node action that performs the player's pending command when entered and discards that command
 * when left.
 */
using System;
using Sticky.Utils.Events;
using Sticky.Utils.InputHandling;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;
using UnityEngine.Serialization;

namespace Game
{
	[Serializable]
	public class ExecuteCommandAction : Action
	{
        private Player player;
        private GlobalEvents globalEvents;

        public ExecuteCommandAction() { }

        public void InjectDependencies(Player player, GlobalEvents globalEvents)
        {
            this.player = player;
            this.globalEvents = globalEvents;
        }

        public override void OnActivate ()
        {
            base.OnActivate();
            player.Command.Perform();
            // The event is raised after Perform and carries the command's interaction info.
            globalEvents.Invoke(new PerformCommandEvent(player, player.Command.InteractionInfo));
            // Clears the phase flag that ExecuteEnvironmentAction sets to true when it
            // deactivates.
            player.AnimatorWrapper.SetBool(AnimationConstants.EXECUTOR_PHASE_COMPLETE, false);
        }

        public override void OnDeactivate ()
        {
            base.OnDeactivate();
            // The command is consumed only on leaving, so PlayerTurnCompletedRule can still read
            // it while this node is active.
            player.ConsumeCommand();
        }
	}
}
