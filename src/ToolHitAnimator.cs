/*
 * Plays a hammer strike on a hittable node. The player is turned toward the target, and the hammer
 * clip is picked from the surface type and, for glass and stone, from whether the element is a
 * potential leak. A front or back break parameter is chosen for the target's animator and passed
 * to the helper as post data.
 */
using Game.Animation;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game
{
    public class ToolHitAnimator : IAnimator, System.IDisposable
    {
        public ToolHitAnimator(Player player, Node hittableNode, AnimatorWrapper animator, SurfaceIdentifiers surfaceType)
        {
            player.Model.transform.forward = (hittableNode.SurfacePosition - player.CurrentNode.SurfacePosition).xoz().normalized;

            int hammerAnimationHash;
            // Glass and Stone cast the element to ILeak with `as`, so an element that is not an
            // ILeak throws here; Ice always uses the glass clip, and any other surface uses the
            // plain hit.
            switch (surfaceType)
            {
                case SurfaceIdentifiers.Glass:
                    hammerAnimationHash =
                        (hittableNode.SourceElement as ILeak).IsPotentialLeak
                            ? AnimationConstants.HIT_HAMMER_GLASS_WATER_HASH
                            : AnimationConstants.HIT_HAMMER_GLASS_HASH;
                    break;
                case SurfaceIdentifiers.Ice:
                    hammerAnimationHash = AnimationConstants.HIT_HAMMER_GLASS_HASH;
                    break;
                case SurfaceIdentifiers.Stone:
                    hammerAnimationHash =
                        (hittableNode.SourceElement as ILeak).IsPotentialLeak
                            ? AnimationConstants.HIT_HAMMER_WATER_HASH
                            : AnimationConstants.HIT_HAMMER_HASH;
                    break;
                default:
                    hammerAnimationHash = AnimationConstants.HIT_HAMMER_HASH;
                    break;
            }

            var hittable = hittableNode.SourceElement as IHittable;
			// A positive dot product means the player faces the same way as the target's Forward:
			// (0,0,1)·(0,0,1) = 1 gives the front break, while (0,0,1)·(0,0,-1) = -1, or a
			// perpendicular 0, gives the back break.
			var breakHash = Vector3.Dot(player.Model.transform.forward, hittable.Forward) > 0
                ? AnimationConstants.BREAK_FRONT_HASH
                : AnimationConstants.BREAK_BACK_HASH;

            // No state handler is passed, so only the target animator and the break hash are
            // handed on.
            var postData = new AnimatorParamData(animator, null, breakHash);

            helper = new AnimationHelper(player, hammerAnimationHash, postData);
        }

        public void Animate(System.Action finishedCallback)
        {
            helper.Animate(finishedCallback);
        }

        public void Dispose()
        {
        }

        private readonly AnimationHelper helper;

    }
}
