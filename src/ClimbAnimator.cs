using Swizzle;

namespace Game {
	/// <summary>
	/// Plays the player's climb or jump from one surface to another.
	/// </summary>
	public class ClimbAnimator : IAnimator, System.IDisposable {
		private readonly Player player;
		private readonly Node destination;
		private readonly AnimationHelper helper;

		public ClimbAnimator(Player player, Node source, Node destination) {
			this.player = player;
			this.destination = destination;

			var direction = (destination.SurfacePosition - source.SurfacePosition).xoz().normalized;
			player.Model.transform.forward = direction;

			// Up, the clip follows the side of the destination that is climbed; down, it is a jump.
			var animationHash = AnimationConstants.JUMP_DOWN_HASH;
			if (destination.SurfacePosition.y > source.SurfacePosition.y) {
				bool flip;
				animationHash = destination.SourceElement.PickOrientationBasedAnimationHash(direction,
					AnimationConstants.CLIMB_LONG_HASH, AnimationConstants.CLIMB_WIDE_HASH, out flip);
			}
			helper = new AnimationHelper(player, animationHash);
		}

		public void Animate(System.Action finishedCallback) {
			helper.Animate(() => {
				player.SetAnimatedPosition(destination.SurfacePosition);
				finishedCallback();
			});
		}

		public void Dispose() {
			helper.Dispose();
		}
	}
}
