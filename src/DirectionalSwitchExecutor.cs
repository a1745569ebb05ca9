/*
 * Relays each directional switch's pending command to the receivers it controls and animates their
 * moves. At construction every switch is paired with the receivers that share its ID and its
 * parent block. Execute then applies each switch's pending direction to those receivers not
 * blocked in that direction, and afterwards resets the switch's command. A counter of running
 * animations sets Completed, which is true at once when no receiver animates.
 */
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Services;
using UnityEngine;
using Swizzle;

namespace Game
{
     public class DirectionalSwitchExecutor : IEnvironmentExecutor
     {
        // Dictionary of directional switches and their matching directional receiver node
        private readonly Dictionary<Node, List<Node>> nodes;
        private readonly LevelGraph graph;
        private readonly Player player;
        
        #region Construction
        public DirectionalSwitchExecutor(Player player, LevelGraph graph)
        {
            this.nodes = new Dictionary<Node, List<Node>>();
            this.graph = graph;
            this.player = player;

            var switches = graph.GetNodes<IDirectionalSwitch>();
            var receivers = graph.GetNodes<IDirectionalReceiver>();
            for (int i = 0; i < switches.Count; i++)
            {
                Node switchNode = switches[i];
                var destReceivers = new List<Node>();
                var dSwitch = (IDirectionalSwitch)switchNode.SourceElement;
                foreach (Node receiverNode in receivers)
                {
                    var receiver = (IDirectionalReceiver)receiverNode.SourceElement;
                    // Both the ID and the parent block must match, so switches with equal IDs in
                    // different blocks stay independent.
                    if (receiver.ID == dSwitch.ID && receiverNode.SourceElement.ParentBlock == switchNode.SourceElement.ParentBlock)
                        destReceivers.Add(receiverNode);
                }
                this.nodes.Add(switchNode, destReceivers);
            }
        }
        #endregion
        
        #region IEnvironmentExecutor implementation
        public bool Completed { get; private set; }

        public bool Continuous { get => false; }

        public int Priority { get => -200; }

        public bool Final { get => false; }

        public bool First { get => true; }

        public void Execute()
        {
            int tweenCount = 0;

            foreach (var kvp in this.nodes)
            {
                var fromNode = kvp.Key;
                var switchFrom = ((IDirectionalSwitch)fromNode.SourceElement);
                var direction = switchFrom.PendingCommand;

                List<Node> toNodes = kvp.Value;
                for (int i = 0; i < toNodes.Count; i++)
                {
                    var toNode = toNodes[i];
                    var receiver = (IDirectionalReceiver)toNode.SourceElement;
                    if (!receiver.IsDirectionBlocked(this.graph, direction))
                    {
                        var animator = receiver.ApplyCommand(direction);
                        receiver.StartMove();

                        if (animator != null)
                        {
                            tweenCount++;
                            // When the animation finishes, the receiver ends its move, its node is
                            // recentred and its neighbours are marked dirty, so the graph sees the
                            // new position.
                            animator.Animate(() =>
                            {
                                receiver.EndMove();
                                toNode.Center();
                                this.graph.MarkSurroundingDirty(toNode);
                                // The player standing on the receiver moves with it.
                                if (this.player.CurrentNode == toNode)
                                    this.player.SetCurrentNode(toNode, false, true);
                                // The counter is captured by the closures, so Completed turns true
                                // only when the last running animation finishes; with three
                                // receivers moving, it stays false until the third callback.
                                tweenCount--;
                                this.Completed = tweenCount == 0;
                            });
                        }
                    }
                }

                // The command is reset whether or not any receiver moved, so a blocked command is
                // dropped rather than retried on a later pass.
                switchFrom.ResetCommand();
            }
            
            this.Completed = tweenCount == 0;
        }

        public void Dispose()
        {
        }
        #endregion
     }
}
