/*
 * Moves the player along a link that involves stairs. Perform works out which link end the player
 * is on, publishes an enter-stairs hint between the two surfaces, records the surface pair and
 * plays a stairs animation. The player's node is set to the destination only after that animation
 * ends, and Completed is set then as well.
 */
using Game;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class EnterStairsCommand : IPuzzleCommand
    {
        public EnterStairsCommand(Player player, Link link)
        {
            this.player = player;
            this.link = link;
            InteractionInfo = new InteractionInfo();
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            // The end matching the player's current node is the source; if the player is on
            // neither end, NodeB is used as the source.
            var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
            var destination = link.NodeA == player.CurrentNode ? link.NodeB : link.NodeA;

            var animator = new StairsAnimator(player, source, destination);
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.ENTER_STAIRS_COMMAND,
                source.SurfacePosition, destination.SurfacePosition));

            InteractionInfo.AddInfoComponent(new SurfaceNavigationInfo(source.SourceElement, destination.SourceElement));

            animator.Animate(() =>
            {
                // Both flags are passed as true here, the same as the climb, water and other
                // stairs moves.
                player.SetCurrentNode(destination, true, true);
                Completed = true;
            });
        }

        private readonly Player player;
        private readonly Link link;
    }
}
