/*
 * Moves the player across a stairs link with a stairs animation. Before the animation starts, it
 * publishes a hint and records the origin and destination surfaces in InteractionInfo. Completed
 * becomes true only in the animation callback, after the player is set onto the destination node.
 */
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class TraverseStairsCommand : IPuzzleCommand
    {
        private readonly Player player;
        private readonly Link link;

        public TraverseStairsCommand(Player player, Link link)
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
            // If the player stands on NodeA, NodeA is the origin and NodeB the destination;
            // otherwise NodeB is taken as origin and NodeA as destination.
            origin = this.link.NodeA != this.player.CurrentNode ? this.link.NodeB : this.link.NodeA;
            destination = this.link.NodeA != this.player.CurrentNode ? this.link.NodeA : this.link.NodeB;
            StairsAnimator animator = new StairsAnimator(this.player, origin, destination);
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke<HintEntry>(new HintEntry(CommandConstants.TRAVERSE_STAIRS_COMMAND, origin.SurfacePosition, destination.SurfacePosition));
            SurfaceNavigationInfo surfaceNavigationInfo = new SurfaceNavigationInfo(origin.SourceElement, destination.SourceElement);
            this.InteractionInfo.AddInfoComponent(surfaceNavigationInfo);
            animator.Animate(() =>
            {
                this.player.SetCurrentNode(destination, true, true);
                this.Completed = true;
            });
        }
    }
}
