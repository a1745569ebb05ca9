using System.Collections.Generic;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Moves an object that keeps its momentum (on slippery ground, or one that keeps moving by
    /// itself), the player too, one node on in each pass while the next node is a free surface at
    /// the same height (for the player, not water); otherwise it comes to rest and loses its
    /// momentum. A slide raises its start and stop events and ends with the exit from the ice, or a
    /// bump when blocked; a box slid into water floats. Runs after the battery bays, so a battery
    /// moved onto a bay docks first.
    /// </summary>
    public class MomentumExecutor : IEnvironmentExecutor
    {
        private const float TOLERANCE = 0.1f;
        private readonly Player player;
        private readonly LevelGraph graph;
        private readonly HashSet<IMovable> sliding = new HashSet<IMovable>();
        private int moving;

        public MomentumExecutor(Player player, LevelGraph graph)
        {
            this.player = player;
            this.graph = graph;
        }

        #region IEnvironmentExecutor implementation
        public bool Completed { get; private set; }
        public int Priority { get => 600; }
        public bool Final { get => false; }
        public bool Continuous { get => true; }
        public bool First { get => true; }

        public void Execute()
        {
            // A pass waits until every move of the last one has ended.
            if(moving > 0)
            {
                return;
            }
            foreach(Node node in graph.GetNodes<IMovable>(m => m.HasMomentum))
            {
                Slide((IMovable)node.SourceElement, node.Position, node.SourceElement.BaseTransform, destination =>
                {
                    node.UpdatePosition();
                    graph.MarkSurroundingDirty(node);
                    if(node.SourceElement is Box box)
                    {
                        box.IsFloating = destination.SourceElement.IsSwimmable();
                    }
                });
            }
            if(player.HasMomentum)
            {
                Slide(player, player.CurrentNode.SurfacePosition, player.Model.transform, destination => player.SetCurrentNode(destination));
            }
            this.Completed = moving == 0;
        }

        /// <summary>
        /// A slide that the turn's end cuts short, as a death does, is stopped.
        /// </summary>
        public void Dispose()
        {
            foreach(IMovable movable in sliding)
            {
                GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new SlideStopEvent(Info(movable)));
            }
            sliding.Clear();
        }
        #endregion

        /// <summary>
        /// One step of a movable standing at the given position, whose transform is moved there.
        /// </summary>
        private void Slide(IMovable movable, Vector3 position, Transform transform, System.Action<Node> moved)
        {
            var target = position + movable.Momentum;
            var destination = graph.FreeSurfaceAt(target);
            var keepsMoving = KeepsMoving(position, movable);
            // The player stops at the water's edge: entering water is a move of its own.
            if(!keepsMoving || destination == null || movable == player && destination.SourceElement.IsSwimmable()
                || (player.CurrentNode.SurfacePosition - target).sqrMagnitude <= TOLERANCE * TOLERANCE)
            {
                movable.Momentum = Vector3.zero;
                if((keepsMoving || sliding.Contains(movable)) && (movable != player || player.Alive))
                {
                    ((IAnimated)movable).AnimatorWrapper.SetTrigger(keepsMoving ? AnimationConstants.BUMP_ICE_HASH : AnimationConstants.EXIT_ICE_HASH);
                }
                if(sliding.Remove(movable))
                {
                    GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new SlideStopEvent(Info(movable)));
                }
                return;
            }
            if(sliding.Add(movable))
            {
                var info = Info(movable);
                info.AddInfoComponent(new SurfaceNavigationInfo(graph.FindNearest<ISurface>(position).SourceElement, destination.SourceElement));
                GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new SlideStartEvent(info));
            }
            moving++;
            new EasedMoveAnimationHelper(transform, target, 0.5f).Animate(() =>
            {
                moved(destination);
                moving--;
            });
        }

        private InteractionInfo Info(IMovable movable)
        {
            var info = new InteractionInfo();
            info.AddInfoComponent(movable == player ? (IInteractionInfoComponent)new PlayerInfo(player)
                : new PuzzleElementInteractionInfo((PuzzleElement)movable));
            return info;
        }

        private bool KeepsMoving(Vector3 position, IMovable movable)
        {
            // A step with a drop, such as a fall off a ledge, ends the motion.
            return Mathf.Abs(movable.Momentum.y) < TOLERANCE && (movable is IKeepMotionable
                || graph.GetNodesAtPosition<ISurface>(position, TOLERANCE).Exists(n => n.SourceElement.IsSlippery()));
        }
    }
}
