using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Drives the player's vehicle to the target node, forward or backward; the vehicle's nodes, its
	/// doors' among them, and the player inside move with it.
	/// </summary>
	public class MoveVehicleCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly LevelGraph graph;
		private readonly Node targetNode;
		private readonly bool forward;

		public MoveVehicleCommand(Player player, LevelGraph graph, Node targetNode, bool forward) {
			this.player = player;
			this.graph = graph;
			this.targetNode = targetNode;
			this.forward = forward;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var vehicle = player.CurrentVehicle;
			var element = (PuzzleElement)vehicle;
			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.MOVE_VEHICLE_COMMAND,
				player.CurrentNode.SurfacePosition, targetNode.SurfacePosition));
			InteractionInfo.AddInfoComponent(new PuzzleElementInteractionInfo(element));

			var hash = forward ? AnimationConstants.DRIVE_FORWARD_HASH : AnimationConstants.DRIVE_BACKWARD_HASH;
			new MoveElementAnimator(element, hash, targetNode.SurfacePosition).Animate(() => {
				foreach (var node in graph.GetNodes<PuzzleElement>(part => part.GetComponentInParent<IVehicle>() == vehicle)) {
					node.UpdatePosition();
					graph.MarkSurroundingDirty(node);
				}
				player.SetCurrentNode(player.CurrentNode, false, true);
				Completed = true;
			});
		}
	}
}
