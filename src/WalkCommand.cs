/*
 * Walks the player along a link to its other node. It chooses origin and destination, sends the
 * hint event and records InteractionInfo the same way as the stairs command. A slippery
 * destination gets an ice-entry animation with the player turned to face the move; any other
 * destination gets a walk animation. Completed is set in either animation's callback, after the
 * player is placed on the destination.
 */
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;
using Swizzle;



namespace Game
{
    public class WalkCommand : IPuzzleCommand
    {
        private readonly Player player;
        private readonly Link link;

        public WalkCommand(Player player, Link link)
        {
            this.player = player;
            this.link = link;
            this.InteractionInfo = new InteractionInfo();
        }

        public InteractionInfo InteractionInfo { get; private set; }

        public bool Completed { get; private set; }

        public void Perform()
        {
            Node origin;
            Node destination;

            origin = this.link.NodeA != this.player.CurrentNode ? this.link.NodeB : this.link.NodeA;
            destination = this.link.NodeA != this.player.CurrentNode ? this.link.NodeA : this.link.NodeB;
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke<HintEntry>(new HintEntry(CommandConstants.WALK_COMMAND, origin.SurfacePosition, destination.SurfacePosition));
            SurfaceNavigationInfo surfaceNavigationInfo = new SurfaceNavigationInfo(origin.SourceElement, destination.SourceElement);
            this.InteractionInfo.AddInfoComponent(surfaceNavigationInfo);
            // A destination that implements ISlippery but is not currently slippery is walked onto
            // normally.
            var iceDest = destination.SourceElement as ISlippery;
            if(iceDest!=null && iceDest.IsSlippery){
                
                 // Only the horizontal direction is used: xoz drops the y component before
                 // normalising, so a step up or down does not tilt the model.
                 this.player.Model.transform.forward = (destination.SurfacePosition -  origin.SurfacePosition).xoz().normalized;

                new AnimationHelper(player, AnimationConstants.ENTER_ICE_HASH, null, null).Animate(()=>{
                     this.player.SetCurrentNode(destination, true, true);
                     this.Completed = true;
                }, null);
            }else{
                WalkAnimator animator = new WalkAnimator(this.player, origin, destination);

                animator.Animate(() =>
                {
                    this.player.SetCurrentNode(destination, true, true);
                    this.Completed = true;
                });
            }

        }
    }
}
