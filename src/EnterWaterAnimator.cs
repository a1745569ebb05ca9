using Swizzle;

namespace Game {
	/// <summary>
	/// Plays the player's move from a surface into the water.
	/// </summary>
	public class EnterWaterAnimator : IAnimator {
		private readonly Player player;
		private readonly Node source;
		private readonly Node destination;

		public EnterWaterAnimator(Player player, Node source, Node destination) {
			this.player = player;
			this.source = source;
			this.destination = destination;
		}

		public void Animate(System.Action finishedCallback) {
			player.Model.transform.forward = (destination.SurfacePosition - source.SurfacePosition).xoz().normalized;
			new AnimationHelper(player, AnimationConstants.ENTER_WATER_HASH).Animate(() => {
				player.SetAnimatedPosition(destination.SurfacePosition);
				finishedCallback();
			});
		}
	}
}
