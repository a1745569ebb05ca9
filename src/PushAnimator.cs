/*
 * Sets up and plays the animation for the player pushing or kicking a movable object from one node
 * to the next. The constructor does all the decision work: it faces the player along the push,
 * treats a height change above 0.4 as a fall, lets HandleBarrel or HandleDesk choose the player's
 * clip, the pushable's fall and push flags, the flip flag and the rotation angle, and then decides
 * how the pushable's own animator is driven through AnimatorParamData. Animate plays the result,
 * rotates the pushable node by the chosen angle and clears the fall and push flags before calling
 * the caller's callback.
 */
using Game.Animation;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game
{
    public class PushAnimator : IAnimator, System.IDisposable
    {
        public PushAnimator(Player player, Node playerSource, Node pushableSource, Node pushableDestination,
            Node pushableNode, bool animateTarget = true)
        {
            this.player = player;
            //Align player and direction
            player.Model.transform.forward = (pushableDestination.SurfacePosition - playerSource.SurfacePosition).xoz()
                .normalized;
            this.pushableDestination = pushableDestination;

            this.pushableNode = pushableNode;
            
            var animatable = pushableNode.SourceElement as IPushable;
            pushableAnimator = animatable.AnimatorWrapper;

            // This default is always replaced, because both HandleBarrel and HandleDesk assign
            // playerPushHash on every path.
            playerPushHash = AnimationConstants.PUSH_LONG_HASH;
            var heightDifference = Mathf.Abs(pushableSource.SurfacePosition.y - pushableDestination.SurfacePosition.y);
            // The difference is absolute, so a rise counts as well as a drop: going from y 1.0 to
            // 0.5 gives 0.5 and will fall, while a 0.3 step will not.
            var willFall = heightDifference > 0.4f;

            if (pushableNode.SourceElement is IBarrel)
            {
                HandleBarrel(willFall);
            }
            else
            {
                HandleDesk(willFall);
            }

            // Runs after the handlers so the heavy-tool layer is set on the pushable animator
            // whatever clip was picked.
            SetProperLayerWeight(pushableAnimator, player);

            pushableAnimator.TrySetFloat(AnimationConstants.JUMP_HEIGHT_HASH, heightDifference);

            // A zero hash means no fall clip was picked; it stays at its default of 0 for barrels,
            // since only HandleDesk assigns it.
            if (pushableFallHash != 0)
            {
                pushableAnimator.SetBool(pushableFallHash, willFall);
                player.AnimatorWrapper.SetBool(pushableFallHash, willFall);
            }

            if (pushablePushHash != 0)
            {
                // pushablePushHash is nonzero only for a falling object whose destination is
                // swimmable, so in practice this sets the flag to true.
                pushableAnimator.SetBool(pushablePushHash, willFall);
            }

            // The long water push counts as long too; the player gets that hash when an object
            // that does not fall is pushed onto a swimmable destination.
            var wasLong = playerPushHash == AnimationConstants.PUSH_LONG_HASH
                          || playerPushHash == AnimationConstants.PUSH_LONG_WATER_HASH
                          || playerPushHash == AnimationConstants.BARREL_KICK_LONG_HASH;

            // flip comes from the last orientation lookup made inside HandleBarrel or HandleDesk.
            pushableAnimator.SetBool(AnimationConstants.FLIP_PUSH_PULL_DIRECTION_HASH, flip);
            pushableAnimator.SetBool(AnimationConstants.WAS_LONG_HASH, wasLong);
            player.AnimatorWrapper.SetBool(AnimationConstants.CART_HASH, pushableNode.SourceElement is ShoppingCart);

            if (animateTarget)
            {
                AnimatorParamData? prePostData = null;

                // A slippery destination or an element that keeps its motion adds the enter-ice
                // parameter, but only if the object does not also fall.
                if (pushableDestination.SourceElement.IsSlippery() || pushableNode.SourceElement is IKeepMotionable)
                {
                    if (!willFall)
                    {
                        prePostData = new AnimatorParamData(pushableAnimator, animatable.StateHandler, playerPushHash,
                            AnimationConstants.ENTER_ICE_HASH);
                    }
                    else
                    {
                        prePostData = new AnimatorParamData(pushableAnimator, animatable.StateHandler, playerPushHash);
                    }

                    // For a rotatable element the angle is handed over to StoredAngle and zeroed
                    // here, so Animate's Rotate(0) leaves the node's orientation as it is.
                    if (pushableNode.SourceElement is IRotatable rotatable)
                    {
                        rotatable.StoredAngle = angle;
                        angle = 0;
                    }
                }
                else
                {
                    prePostData = new AnimatorParamData(pushableAnimator, animatable.StateHandler, playerPushHash);
                }

                helper = new AnimationHelper(player, playerPushHash, prePostData);
            }
            else
            {
                // With animateTarget false, only the player's clip is played and the pushable's
                // animator gets no pre or post data.
                helper = new AnimationHelper(player, playerPushHash);
            }
            
        }

        public void Animate(System.Action finishedCallback)
        {
            // The rotation and flag reset run in the second callback given to the helper, and the
            // caller is told only after both are done.
            helper.Animate(() => {}, () =>
            {
                // The angle is 90 after a long barrel kick and 0 in every other case, including
                // after a rotatable element had its angle zeroed.
                pushableNode.Rotate(angle);

                if (pushableFallHash != 0)
                {
                    pushableAnimator.SetBool(pushableFallHash, false);
                    player.AnimatorWrapper.SetBool(pushableFallHash, false);
                }

                if (pushablePushHash != 0)
                {
                    pushableAnimator.SetBool(pushablePushHash, false);
                }

                finishedCallback();
            });
        }

        public void Dispose()
        {
            helper.Dispose();
        }

        /// <summary>
        /// Handles any pushable that is not a barrel. The fall clip is picked by orientation
        /// between long and wide. If the destination is swimmable and the object falls, the player
        /// keeps the dry push clip and the object gets the matching water clip; if it does not
        /// fall, the player plays the water push clip directly. Every path leaves the angle at 0.
        /// </summary>
        private void HandleDesk(bool willFall)
        {
            pushableFallHash = pushableNode.SourceElement.PickOrientationBasedAnimationHash(player.Model.transform.forward,
                AnimationConstants.FALL_LONG, AnimationConstants.FALL_WIDE, out flip);

            if (pushableDestination.SourceElement.IsSwimmable())
            {
                if (willFall)
                {
                    playerPushHash = pushableNode.SourceElement.PickOrientationBasedAnimationHash(player.Model.transform.forward,
                        AnimationConstants.PUSH_LONG_HASH, AnimationConstants.PUSH_WIDE_HASH, out flip);
                    // A long push maps to the long water clip; any other result, normally the wide
                    // push, maps to the wide water clip.
                    pushablePushHash = playerPushHash == AnimationConstants.PUSH_LONG_HASH ? AnimationConstants.PUSH_LONG_WATER_HASH : AnimationConstants.PUSH_WIDE_WATER_HASH;
                }
                else
                {
                    playerPushHash = pushableNode.SourceElement.PickOrientationBasedAnimationHash(player.Model.transform.forward,
                        AnimationConstants.PUSH_LONG_WATER_HASH, AnimationConstants.PUSH_WIDE_WATER_HASH, out flip);
                }
            }
            else
            {
                playerPushHash = pushableNode.SourceElement.PickOrientationBasedAnimationHash(player.Model.transform.forward,
                    AnimationConstants.PUSH_LONG_HASH, AnimationConstants.PUSH_WIDE_HASH, out flip);

                angle = 0f;
            }
        }

        /// <summary>
        /// Picks the long or wide barrel kick by orientation, fires the barrel's falling trigger
        /// right away during construction if it will fall, and sets a 90 degree turn only for the
        /// long kick.
        /// </summary>
        private void HandleBarrel(bool willFall)
        {
            playerPushHash = pushableNode.SourceElement.PickOrientationBasedAnimationHash(player.Model.transform.forward,
                AnimationConstants.BARREL_KICK_LONG_HASH, AnimationConstants.BARREL_KICK_WIDE_HASH, out flip);

            if (willFall)
            {
                pushableAnimator.TrySetTrigger(AnimationConstants.FALLING_HASH);
            }

            angle = 0f;
            if (playerPushHash == AnimationConstants.BARREL_KICK_LONG_HASH)
            {
                angle = 90f;
            }
        }

        /// <summary>
        /// Negates the degrees when flipped, so 90 becomes -90, and otherwise returns them as they
        /// are.
        /// </summary>
        private float GetAngle(Node node, bool flipped, float degrees)
        {
            if (flipped)
            {
                degrees = -degrees;
            }

            return degrees;
        }

        private static void SetProperLayerWeight(AnimatorWrapper pushableAnimator, Player player)
        {
            // An index of -1 means the pushable's animator has no HeavyToolLayer, and in that case
            // nothing is changed.
            int layerIndex = pushableAnimator.GetLayerIndex("HeavyToolLayer");
            if (layerIndex == -1)
            {
                return;
            }

            bool hasHeavyTool = player.Inventory.Has<Hammer>();
            // The layer is either fully on or fully off, depending on whether the player is
            // carrying a hammer.
            pushableAnimator.SetLayerWeight(layerIndex, hasHeavyTool ? 1f : 0f);
            pushableAnimator.TrySetBool(AnimationConstants.HAS_HEAVY_TOOL_HASH, hasHeavyTool);
        }

        private readonly AnimationHelper helper;

        private float angle;
        private readonly Node pushableNode;
        private readonly Node pushableDestination;
        private readonly AnimatorWrapper pushableAnimator;
        private readonly Player player;

        #region Animation Parameters

        private int pushableFallHash;
        private int playerPushHash;
        private int pushablePushHash;
        private bool flip;
        #endregion
    }
}
