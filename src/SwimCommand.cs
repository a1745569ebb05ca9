using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Swims the player across a link from water to water.
	/// </summary>
	public class SwimCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Link link;

		public SwimCommand(Player player, Link link) {
			this.player = player;
			this.link = link;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
			var destination = link.Other(source);

			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.SWIM_COMMAND,
				source.SurfacePosition, destination.SurfacePosition));
			InteractionInfo.AddInfoComponent(new SurfaceNavigationInfo(source.SourceElement, destination.SourceElement));

			new SwimAnimator(player, source, destination).Animate(() => {
				player.SetCurrentNode(destination, true, true);
				Completed = true;
			});
		}
	}
}
