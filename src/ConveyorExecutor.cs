/*
 * Moves every movable resting on a running conveyor one step in that conveyor's current direction,
 * using eased animations. Execute works in two phases: it first collects a destination for each
 * such movable and notes whether a surface exists there. It then starts a move only when the
 * target has a surface and is not the spot of another conveyed item that cannot move. Each
 * finished animation refreshes the node position, marks its surroundings dirty and removes itself
 * from animators, and Completed becomes true when none remain.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class ConveyorExecutor : IEnvironmentExecutor
    {
        #region Fields
        private readonly LevelGraph graph;
        private List<Node> conveyors;
        private List<Node> movables;
        /// <summary>
        /// Animations in flight; their count drives Completed.
        /// </summary>
        private List<IAnimator> animators = new List<IAnimator>();
        #endregion

        #region Construction
        public ConveyorExecutor(Player player, LevelGraph graph)
        {
            this.graph = graph;
            this.conveyors = graph.GetNodes<IConveyor>();
            this.movables = graph.GetNodes<IMovable>();
        }
        #endregion

        #region IEnvironmentExecutor implementation
        public bool Completed { get; private set; }
        public int Priority { get => 10; }
        public bool Final { get => false; }
        public bool Continuous { get => false; }
        public bool First { get => true; }

        public void Execute()
        {
            List<ConveyorDestination> destinations = new List<ConveyorDestination>();

            for(int i = 0; i < this.conveyors.Count; i++)
            {
                Node node = this.conveyors[i];
                var conveyor = node.SourceElement as IConveyor;

                if(conveyor.IsRunning)
                {
                    for (int j = 0; j < this.movables.Count; j++)
                    {
                        var movableNode = this.movables[j];

                        // A squared distance below about 0.02, roughly 0.14 units, treats the
                        // movable as sitting on this conveyor's surface.
                        if((Vector3.SqrMagnitude((movableNode.Position - node.SurfacePosition)) < 0.020000001f))
                        {
                            var targetLocation = movableNode.Position + conveyor.CurrentDirection;
                            destinations.Add(new ConveyorDestination(this.movables[j], targetLocation, this.HasPlaceToGo(movableNode, targetLocation)));
                        }
                    }
                }
                // Every conveyor, running or not, has its direction reset after its movables are
                // collected.
                conveyor.ResetDirection();
            }

            foreach(ConveyorDestination destination in destinations)
            {
                // Example: two crates in a row are carried toward a wall. The front one has no
                // surface ahead, so the rear one, which targets the front one's spot, is blocked
                // as well.
                if(destination.HasPlaceToGo && !this.IsBlockedByOtherConveyee(destination, destinations))
                {
                    EasedMoveAnimationHelper animator = new EasedMoveAnimationHelper(destination.Conveyee.SourceElement, destination.TargetLocation, 1f);
                    this.animators.Add(animator);
                    animator.Animate(()=>{
                        destination.Conveyee.UpdatePosition();
                        graph.MarkSurroundingDirty(destination.Conveyee);
                        this.animators.Remove(animator);
                        this.Completed = this.animators.Count == 0;
                    });
                }
            }

            // If nothing started moving, the pass completes at once; otherwise the last animation
            // callback sets this.
            this.Completed = this.animators.Count == 0;
        }

        public void Dispose()
        {
        }
        #endregion

        #region Helper Functions
        private bool IsBlockedByOtherConveyee(ConveyorDestination dest, List<ConveyorDestination> allConveyees)
        {
             foreach(ConveyorDestination other in allConveyees)
            {
                // A squared distance under 0.1, about 0.32 units, counts as the same spot.
                if((Vector3.SqrMagnitude((dest.TargetLocation - other.Conveyee.Position)) < 0.1f) && !other.HasPlaceToGo)
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasPlaceToGo(Node movableNode, Vector3 dest)
        {
            // Any surface node within 0.5 of the target counts as somewhere to go.
            List<Node> destinations = graph.GetNodesAtPosition<ISurface>(dest, 0.5f);
            return destinations.Count > 0;
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// A pending move for one conveyed node: its target position and whether a surface exists
        /// there.
        /// </summary>
        private class ConveyorDestination
        {
            public Node Conveyee;
            public Vector3 TargetLocation;
            public bool HasPlaceToGo;

            public ConveyorDestination(Node conveyee, Vector3 targetLocation, bool hasPlaceToGo)
            {
                this.Conveyee = conveyee;
                this.TargetLocation = targetLocation;
                this.HasPlaceToGo = hasPlaceToGo;
            }
        }
        #endregion
    }
}
