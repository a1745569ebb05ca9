using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;

namespace Game {
	/// <summary>
	/// Takes the player out of the vehicle through an exit onto the target node.
	/// </summary>
	public class ExitVehicleCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node vehicleExit;
		private readonly Node target;

		public ExitVehicleCommand(Player player, LevelGraph graph, Node vehicleExit, Node target) {
			this.player = player;
			this.vehicleExit = vehicleExit;
			this.target = target;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var exit = (IVehicleEntrance)vehicleExit.SourceElement;
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.EXIT_VEHICLE_COMMAND, player.CurrentNode.SurfacePosition,
				target.SurfacePosition, exit.GizmoPosition()));
			InteractionInfo.AddInfoComponent(new ExitVehicleInteractionInfo(exit));

			player.Model.transform.forward = (target.SurfacePosition - vehicleExit.Position).xoz().normalized;
			var hash = exit.Side == DirectionCommand.Left ? AnimationConstants.EXIT_VEHICLE_LEFT_HASH : AnimationConstants.EXIT_VEHICLE_RIGHT_HASH;
			new AnimationHelper(player, hash, exit.AnimatorWrapper).Animate(() => {
				player.CurrentVehicle = null;
				player.SetCurrentNode(target, false, true);
				events.Invoke(new ExitVehicleEvent(InteractionInfo));
				Completed = true;
			});
		}
	}
}
