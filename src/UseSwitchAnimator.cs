/*
 * Prepares and plays the player's animation for a manipulable switch. The constructor writes the
 * switch kind (electric or valve), its on state and whether its door is already open into the
 * player's animator, uses up the switch's first-use flag, turns the player toward it and picks the
 * activator or regular use clip. Animate just forwards the caller's callback to the helper.
 */
using Game.Animation;
using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game
{
    public class UseSwitchAnimator : IAnimator, System.IDisposable
    {
        public UseSwitchAnimator(Player player, Node switchNode, AnimatorWrapper animator)
        {
            playerAnimator = player.AnimatorWrapper;
            // playerAnimator has to be assigned before SetSwitchType, because that method writes
            // through the field.
            SetSwitchType(switchNode);
            var mySwitch = (IManipulableSwitch) switchNode.SourceElement;

            player.AnimatorWrapper.SetBool(AnimationConstants.SWITCH_ON_HASH, mySwitch.IsOn);
            // On first use the door flag is false; FirstTimeUse is then cleared right away, so
            // every later use sees the door as open, even if this animator is never played.
            player.AnimatorWrapper.SetBool(AnimationConstants.SWITCH_DOOR_OPEN_HASH, !mySwitch.FirstTimeUse);

            if (mySwitch.FirstTimeUse)
            {
                mySwitch.FirstTimeUse = false;
            }

            player.Model.transform.forward = (switchNode.Position - player.CurrentNode.SurfacePosition).xoz().normalized;

            // Only ActivatorSwitch gets the activator clip; every other switch uses the regular
            // one.
            var animationHash = mySwitch is ActivatorSwitch ? AnimationConstants.USE_ACTIVATOR_HASH : AnimationConstants.USE_SWITCH_HASH;
            helper = new AnimationHelper(player, animationHash, animator);
        }

        public void Animate(System.Action finishedCallback)
        {
            helper.Animate(finishedCallback);
        }

        public void Dispose()
        {
        }

        private void SetSwitchType(Node mySwitch)
        {
            // Both flags are written on every call, so a switch that is neither electric nor a
            // valve sets both to false and clears values left by an earlier switch.
            playerAnimator.SetBool(AnimationConstants.ELECTRIC_SWITCH_HASH, mySwitch.SourceElement is ElectricalSwitch);
            playerAnimator.SetBool(AnimationConstants.VALVE_SWITCH_HASH, mySwitch.SourceElement is Valve);
        }

        private readonly AnimationHelper helper;
        private readonly AnimatorWrapper playerAnimator;

    }
}
