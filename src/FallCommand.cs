using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;

namespace Game {
	/// <summary>
	/// Drops the player across a link to a lower surface; into water without the hammer.
	/// </summary>
	public class FallCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Link link;

		public FallCommand(Player player, Link link) {
			this.player = player;
			this.link = link;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var source = link.NodeA == player.CurrentNode ? link.NodeA : link.NodeB;
			var destination = link.Other(source);
			// Into water a held hammer is left on the bank first, as when entering water.
			var hammer = destination.SourceElement.IsSwimmable() ? player.Inventory.Get<Hammer>() : null;
			if (hammer == null) {
				Fall(source, destination);
				return;
			}
			InteractionInfo.AddInfoComponent(new ToolInfo(hammer.SourceElement, false));
			new DropToolAnimator(player, hammer).Animate(() => {
				player.Inventory.Lose(hammer);
				Fall(source, destination);
			});
		}

		private void Fall(Node source, Node destination) {

			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new HintEntry(CommandConstants.FALL_COMMAND,
				source.SurfacePosition, destination.SurfacePosition));
			InteractionInfo.AddInfoComponent(new SurfaceNavigationInfo(source.SourceElement, destination.SourceElement));

			var direction = (destination.SurfacePosition - source.SurfacePosition).xoz().normalized;
			player.Model.transform.forward = direction;

			// Into water the player drops straight in; onto a surface the clip follows the side of
			// the surface left.
			bool flip;
			var animationHash = destination.SourceElement.IsSwimmable() ? AnimationConstants.FALL_STRAIGHT_WATER_HASH
				: source.SourceElement.PickOrientationBasedAnimationHash(direction, AnimationConstants.FALL_LONG, AnimationConstants.FALL_WIDE, out flip);

			new AnimationHelper(player, animationHash).Animate(() => {
				player.SetCurrentNode(destination, true, true);
				Completed = true;
			});
		}
	}
}
