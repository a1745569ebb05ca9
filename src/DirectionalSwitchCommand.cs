/*
 * Queues a left or right turn on a directional switch. Perform publishes a hint naming the
 * direction, with the player's position, the gizmo position and the switch's position, then plays
 * the player's switch-use animation. Only when that animation finishes is the direction stored as
 * the switch's PendingCommand and the area around the switch node marked dirty in the level graph;
 * the switch is not turned by this class itself. Completed is set in that same callback.
 */
using Game;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class DirectionalSwitchCommand : IPuzzleCommand
    {
        public DirectionalSwitchCommand(Player player, LevelGraph graph, Node switchNode,
            Vector3 gizmoPosition, DirectionCommand command)
        {
            this.player = player;
            this.graph = graph;
            this.switchNode = switchNode;
            this.gizmoPosition = gizmoPosition;
            this.command = command;
            InteractionInfo = new InteractionInfo();
            
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            // The direct cast throws if the node's element is not an IDirectionalSwitch, and this
            // happens before any hint or animation.
            var mySwitch = (IDirectionalSwitch) switchNode.SourceElement;

            // Every command other than Left, whatever its value, maps to the right-switch hint.
            var hint = command == DirectionCommand.Left
                ? CommandConstants.SWITCH_LEFT_COMMAND
                : CommandConstants.SWITCH_RIGHT_COMMAND;

            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(hint,
                player.CurrentNode.SurfacePosition, gizmoPosition: gizmoPosition,
                targetPosition: switchNode.SurfacePosition));

            var useSwitchAnimator = new UseDirectionalSwitchAnimator(player, switchNode, mySwitch.AnimatorWrapper);
            useSwitchAnimator.Animate(() =>
            {
                
                // The element is read again from the node at callback time rather than reusing the
                // earlier cast.
                var turnableSwitch = (IDirectionalSwitch) switchNode.SourceElement;
                turnableSwitch.PendingCommand = command;
                // The pending command is stored before the surroundings are marked dirty, so
                // whatever handles the dirty nodes can already see the new direction.
                graph.MarkSurroundingDirty(switchNode);
                
                Completed = true;
            });
        }

        private readonly Player player;
        private readonly Node switchNode;
        private readonly LevelGraph graph;
        private readonly Vector3 gizmoPosition;
        private readonly DirectionCommand command;
    }
}
