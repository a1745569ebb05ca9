using UnityEngine;

namespace Game
{
    /// <summary>
    /// Moves an object that keeps its momentum (on slippery ground, or one that keeps moving by
    /// itself) one node on in each pass while the next node is a free surface at the same height;
    /// otherwise it comes to rest and loses its momentum. Runs after the battery bays, so a
    /// battery moved onto a bay docks first.
    /// </summary>
    public class MomentumExecutor : IEnvironmentExecutor
    {
        private const float TOLERANCE = 0.1f;
        private readonly Player player;
        private readonly LevelGraph graph;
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
                var movable = (IMovable)node.SourceElement;
                var target = node.Position + movable.Momentum;
                if(!KeepsMoving(node, movable) || graph.FreeSurfaceAt(target) == null
                    || (player.CurrentNode.SurfacePosition - target).sqrMagnitude <= TOLERANCE * TOLERANCE)
                {
                    movable.Momentum = Vector3.zero;
                    continue;
                }
                moving++;
                new EasedMoveAnimationHelper(node.SourceElement, target, 0.5f).Animate(() =>
                {
                    node.UpdatePosition();
                    graph.MarkSurroundingDirty(node);
                    moving--;
                });
            }
            this.Completed = moving == 0;
        }

        public void Dispose()
        {
        }
        #endregion

        private bool KeepsMoving(Node node, IMovable movable)
        {
            // A step with a drop, such as a fall off a ledge, ends the motion.
            return Mathf.Abs(movable.Momentum.y) < TOLERANCE && (movable is IKeepMotionable
                || graph.GetNodesAtPosition<ISurface>(node.Position, TOLERANCE).Exists(n => n.SourceElement.IsSlippery()));
        }
    }
}
