using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;

namespace Game {
	/// <summary>
	/// Gathers the data of a data node.
	/// </summary>
	public class GatherDataCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node dataNode;

		public GatherDataCommand(Player player, LevelGraph graph, Node dataNode) {
			this.player = player;
			this.dataNode = dataNode;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var dataPoint = (IDataPoint)dataNode.SourceElement;
			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.GATHER_DATA_COMMAND,
				player.CurrentNode.SurfacePosition, dataNode.SurfacePosition, ((IGizmo)dataPoint).GizmoPosition()));
			InteractionInfo.AddInfoComponent(new GatherDataInteractionInfo(dataPoint));

			player.Model.transform.forward = (dataNode.Position - player.CurrentNode.SurfacePosition).xoz().normalized;
			new AnimationHelper(player, AnimationConstants.GATHER_DATA_HASH).Animate(() => {
				dataPoint.Gathered = true;
				Completed = true;
			});
		}
	}
}
