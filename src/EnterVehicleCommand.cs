/*
 * Puts the player into a vehicle through one of its entrances. Perform publishes a hint aimed at
 * the entrance gizmo, adds the entrance to InteractionInfo and raises an EnterVehicleEvent that
 * carries that info, all before the entry animation plays. When it finishes, the player's vehicle
 * becomes the entrance's vehicle, the player's node becomes the entrance node (with both flags
 * false, unlike the walking moves), and Completed is set.
 */
using Game;
using Sticky.Utils.Events;
using Sticky.Utils.Services;

// ReSharper disable once CheckNamespace
namespace Game
{
    public class EnterVehicleCommand : IPuzzleCommand
    {
        public EnterVehicleCommand(Player player, LevelGraph graph, Node entranceNode)
        {
            this.player = player;
            // The `as` cast leaves entrance null if the element is not an IVehicleEntrance, and
            // Perform then fails on its first use.
            entrance = entranceNode.SourceElement as IVehicleEntrance;
            this.entranceNode = entranceNode;
            InteractionInfo = new InteractionInfo();   
        }

        public InteractionInfo InteractionInfo { get; private set; }
        public bool Completed { get; private set; }

        public void Perform()
        {
            var vehicleEnterAnimator = new EnterVehicleAnimator(player, entranceNode, entrance.AnimatorWrapper, entrance.Side);
            var gizmoPosition = entrance.GizmoPosition();
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.ENTER_VEHICLE_COMMAND,
                player.CurrentNode.SurfacePosition, gizmoPosition: gizmoPosition, targetPosition: entranceNode.SurfacePosition));
            
            // The component is added before the event is raised, so listeners receive info that
            // already names the entrance.
            InteractionInfo.AddInfoComponent(new EnterVehicleInteractionInfo(entrance));
            GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new EnterVehicleEvent(InteractionInfo));

            vehicleEnterAnimator.Animate(() =>
            {
                player.CurrentVehicle = entrance.Vehicle;
                player.SetCurrentNode(entranceNode, false, false);
                Completed = true;
            });
        }

        private readonly Player player;
        private readonly IVehicleEntrance entrance;
        private readonly Node entranceNode;
    }
}
