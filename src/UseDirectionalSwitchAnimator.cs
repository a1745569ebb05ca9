/*
 * Turns the player toward a directional switch on the horizontal plane and plays the
 * directional-use clip, passing the switch's animator to the helper; the caller's callback is
 * handed straight through.
 */
using Game.Animation;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game
{
    public class UseDirectionalSwitchAnimator : IAnimator, System.IDisposable
    {
        public UseDirectionalSwitchAnimator(Player player, Node switchNode, AnimatorWrapper animator)
        {
            // The direction runs from the player's surface position to the switch node's Position,
            // not to its surface position.
            player.Model.transform.forward = (switchNode.Position - player.CurrentNode.SurfacePosition).xoz().normalized;
            helper = new AnimationHelper(player, AnimationConstants.USE_DIRECTIONAL_HASH, animator);
        }

        public void Animate(System.Action finishedCallback)
        {
            helper.Animate(finishedCallback);
        }

        public void Dispose()
        {
        }


        private readonly AnimationHelper helper;
        private readonly AnimatorWrapper playerAnimator;

    }
}
