/*
 * Picks a stair animation from whether each end of the move is a Stairs element and whether the
 * move goes up, and plays it. After the clip ends, the player's animated position is snapped to
 * the destination surface before the caller's callback runs.
 */
using Game.Animation;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game
{
    public class StairsAnimator : IAnimator, System.IDisposable
    {
        public StairsAnimator(Player player, Node sourceNode, Node destinationNode)
        {
            this.player = player;
            destination = destinationNode;
            // The facing direction uses the nodes' Position rather than SurfacePosition, flattened
            // to the horizontal plane.
            player.Model.transform.forward = (destinationNode.Position - sourceNode.Position).xoz().normalized;

            int animationHash;

            // Stairs at both ends is a step within the flight, so a plain up or down clip is used.
            if (sourceNode.SourceElement is Stairs && destinationNode.SourceElement is Stairs)
            {
                // The test is strict, so two nodes at the same height take the down branch.
                if (sourceNode.SurfacePosition.y < destinationNode.SurfacePosition.y)
                {
                    animationHash = AnimationConstants.CLIMB_STAIRS_UP_HASH;
                }
                else
                {
                    animationHash = AnimationConstants.CLIMB_STAIRS_DOWN_HASH;
                }
            }
            else if (sourceNode.SourceElement is Stairs && !(destinationNode.SourceElement is Stairs))
            {
                // Leaving the stairs: going up ends at the top of the flight, and going down ends
                // at the bottom.
                if (sourceNode.SurfacePosition.y < destinationNode.SurfacePosition.y)
                {
                    animationHash = AnimationConstants.CLIMB_STAIRS_UP_TOP_HASH;
                }
                else
                {
                    animationHash = AnimationConstants.CLIMB_STAIRS_DOWN_BOTTOM_HASH;
                }
            }
            else
            {
                // Here the source is not a Stairs element, so the player is getting onto the
                // flight: going up starts at the bottom, and going down starts at the top.
                if (sourceNode.SurfacePosition.y < destinationNode.SurfacePosition.y)
                {
                    animationHash = AnimationConstants.CLIMB_STAIRS_UP_BOTTOM_HASH;
                }
                else
                {
                    animationHash = AnimationConstants.CLIMB_STAIRS_DOWN_TOP_HASH;
                }
            }

            helper = new AnimationHelper(player, animationHash);
        }

        public void Animate(System.Action finishedCallback)
        {
            helper.Animate(() =>
            {
                // The position is set only after the clip finishes, so the model is moved by the
                // animation until this snap.
                player.SetAnimatedPosition(destination.SurfacePosition);
                finishedCallback();
            });
        }

        public void Dispose()
        {
        }

        private readonly AnimationHelper helper;
        private readonly Player player;
        private readonly Node destination;
    }
}
