/*
 * Plays a one-node walking step and handles floating elements at either end. When stepping off a
 * floating element onto one that is not floating, that element's animator is driven with the walk
 * hash as pre/post data. When stepping onto a floating element, the player's clip is replaced by a
 * long or wide jump-floating clip, and the floating element's animator is driven through override
 * data. After the clip ends, the player is snapped to the destination surface.
 */
using Game.Animation;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Swizzle;
using UnityEngine;
using Sticky.Utils.Services;

namespace Game
{
    public class WalkAnimator : IAnimator, System.IDisposable
    {
        public WalkAnimator(Player player, Node source, Node destination)
        {
            this.player = player;
            targetPosition = destination.SurfacePosition;

            player.Model.transform.forward = (targetPosition - source.SurfacePosition).xoz().normalized;
            var animationHash = AnimationConstants.WALK_HASH;

            AnimatorParamData? prePostData = null;
            AnimatorParamData? overridePostData = null;

            var floatableStart = source.SourceElement as IFloatable;
            var floatableEnd = destination.SourceElement as IFloatable;

            if (floatableStart != null && floatableStart.IsFloating)
            {
                // This case applies when the destination is not floatable at all, or is floatable
                // but not floating right now.
                if (floatableEnd == null || !floatableEnd.IsFloating)
                {
                    // The returned hash is discarded because both hash arguments are 0; only the
                    // flip flag, worked out from the destination's orientation, is used.
                    destination.SourceElement.PickOrientationBasedAnimationHash(player.Model.transform.forward, 0, 0, out bool flip);
                    var animator = floatableStart.AnimatorWrapper;
                    animator.SetBool(AnimationConstants.FLIP_PUSH_PULL_DIRECTION_HASH, flip);
                    prePostData =
                        new AnimatorParamData(animator,
                            floatableStart.StateHandler, AnimationConstants.WALK_HASH);
                }
            }

            // This check does not depend on the source, so a step from one floating element to
            // another uses only the override data.
            if (floatableEnd != null && floatableEnd.IsFloating)
            {
                var overrideHash = destination.SourceElement.PickOrientationBasedAnimationHash(
                    player.Model.transform.forward, AnimationConstants.JUMP_FLOATING_LONG_HASH,
                    AnimationConstants.JUMP_FLOATING_WIDE_HASH, out bool flip);

                var animator = floatableEnd.AnimatorWrapper;
                animator.SetBool(AnimationConstants.FLIP_PUSH_PULL_DIRECTION_HASH, flip);
                overridePostData = new AnimatorParamData(animator,
                    floatableEnd.StateHandler, overrideHash);
                // The jump clip replaces the walk for the player as well, so the player and the
                // floating element play the same hash.
                animationHash = overrideHash;
            }

            // Either data value can still be null here when its case did not apply.
            helper = new AnimationHelper(player, animationHash, prePostData, overridePostData);
        }

        public void Animate(System.Action finishedCallback)
        {
            helper.Animate(() =>
            {
                player.SetAnimatedPosition(targetPosition);
                finishedCallback();
            });
        }

        public void Dispose()
        {
        }

        private readonly AnimationHelper helper;


        private readonly Player player;
        private Vector3 targetPosition;
    }
}
