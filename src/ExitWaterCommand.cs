using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Moves the player across a link from the water onto a surface.
	/// </summary>
	public class ExitWaterCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Link link;

		public ExitWaterCommand(Player player, Link link) {
			this.player = player;
			this.link = link;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
			var destination = link.Other(source);

			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.EXIT_WATER_COMMAND,
				source.SurfacePosition, destination.SurfacePosition));
			InteractionInfo.AddInfoComponent(new SurfaceNavigationInfo(source.SourceElement, destination.SourceElement));

			new ClimbAnimator(player, source, destination).Animate(() => {
				player.SetCurrentNode(destination, true, true);
				Completed = true;
			});
		}
	}
}
