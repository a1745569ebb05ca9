using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Moves the player across a link from the node it stands on to the other end, through the
	/// animator of the move, and raises the move's hint.
	/// </summary>
	public abstract class LinkMoveCommand : IPuzzleCommand {
		protected readonly Player player;
		private readonly Link link;

		protected LinkMoveCommand(Player player, Link link) {
			this.player = player;
			this.link = link;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		protected abstract string Hint { get; }

		protected abstract IAnimator CreateAnimator(Node source, Node destination);

		public void Perform() {
			var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
			var destination = link.Other(source);

			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(Hint, source.SurfacePosition, destination.SurfacePosition));
			InteractionInfo.AddInfoComponent(new SurfaceNavigationInfo(source.SourceElement, destination.SourceElement));

			CreateAnimator(source, destination).Animate(() => {
				player.SetCurrentNode(destination, true, true);
				Completed = true;
			});
		}
	}
}
