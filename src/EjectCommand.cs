/*
 * Takes the charger out of a battery bay. Perform reads the bay from its control node, publishes
 * an eject hint aimed at the control's gizmo, and plays an eject animation on the bay's animator.
 * When it finishes, the bay is switched off, the charger is shown and then unlinked from the bay,
 * the nodes around the control are marked dirty and Completed is set.
 */
using Game;
using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game
{
    public class EjectCommand : IPuzzleCommand
    {
        public EjectCommand(Player player, LevelGraph graph, Node bayNode)
        {
            this.player = player;
            this.graph = graph;
            this.bayNode = bayNode;
            InteractionInfo = new InteractionInfo();
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            // With the `as` cast, an element that is not a BatteryBayControl makes this line throw
            // a NullReferenceException.
            var bay = (bayNode.SourceElement as BatteryBayControl).Bay;
            var ejectAnimator = new EjectAnimator(player, bayNode, bay.AnimatorWrapper, bay.StateHandler);

            var gizmoPosition = (bayNode.SourceElement as IGizmo).GizmoPosition();
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.EJECT_COMMAND,
                player.CurrentNode.SurfacePosition, gizmoPosition: gizmoPosition, targetPosition: bayNode.SurfacePosition));

            ejectAnimator.Animate(() =>
            {
                bay.IsOn = false;

                // The charger has to be shown while the bay still references it; clearing Charger
                // first would leave nothing to show.
                bay.Charger.Show();
                bay.Charger = null;
                graph.MarkSurroundingDirty(bayNode);
                Completed = true;
            });
        }

        private readonly Player player;
        private readonly Node bayNode;
        private readonly LevelGraph graph;
    }
}
