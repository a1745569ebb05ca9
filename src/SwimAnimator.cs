/*
 * Plays the swim clip from one node to the next. The player is turned toward the destination on
 * the horizontal plane, and once the clip ends the animated position is snapped to the destination
 * surface before the caller's callback runs.
 */
using Game.Animation;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game
{
    public class SwimAnimator : IAnimator, System.IDisposable
    {
        public SwimAnimator(Player player, Node source, Node destination)
        {
            this.player = player;
            this.destination = destination;

            player.Model.transform.forward = (destination.SurfacePosition - source.SurfacePosition).xoz().normalized;

            helper = new AnimationHelper(player, AnimationConstants.SWIM_HASH);
        }

        public void Animate(System.Action finishedCallback)
        {
            helper.Animate(() =>
            {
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
