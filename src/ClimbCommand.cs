/*
 * Moves the player across a link to its other end with a climb animation, first publishing a climb
 * hint and recording which two surfaces the move joins. If the destination element is electrified,
 * the climb is played, the player is killed and an electrocution animation follows, and the
 * player's node is never moved to the destination. Completed turns true only inside the last
 * animation's callback, so callers have to poll it after Perform returns.
 */
using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game
{
    public class ClimbCommand : IPuzzleCommand
    {
        public ClimbCommand(Player player, Link link)
        {
            this.player = player;
            this.link = link;
            InteractionInfo = new InteractionInfo();
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            // The link end equal to the player's current node is the source and the other end is
            // the destination; if the player stands on neither end, NodeB is taken as the source
            // and NodeA as the destination.
            var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
            var destination = link.NodeA == player.CurrentNode ? link.NodeB : link.NodeA;

            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.CLIMB_COMMAND,
                source.SurfacePosition, destination.SurfacePosition));

            InteractionInfo.AddInfoComponent(new SurfaceNavigationInfo(source.SourceElement, destination.SourceElement));

            var animator = new ClimbAnimator(player, source, destination);

            if (destination.SourceElement.IsElectrified())
            {
                // The climb's own callback does nothing here, because finishing is tied to the
                // electrocution animation instead.
                animator.Animate(() => { });

                var electrocuteAnimator = new ElectrocuteOnInteractAnimator(player);
                player.Kill();

                // The climb animator is disposed and Completed set only once the electrocution
                // animation reports it has finished.
                electrocuteAnimator.Animate(() =>
                {
                    animator.Dispose();
                    Completed = true;
                });
            }
            else
            {
                animator.Animate(() =>
                {
                    // Only a move that does not end in electrocution updates the player's node,
                    // and it does so after the climb has finished playing.
                    player.SetCurrentNode(destination, true, true);
                    Completed = true;
                });
            }
        }

        private readonly Player player;
        private readonly Link link;
    }
}
