using Sticky.Utils.Animations;
using Swizzle;

namespace Game {
	/// <summary>
	/// Plays the player's entry into a vehicle through the door on the given side, then sets the
	/// player's model at the entrance.
	/// </summary>
	public class EnterVehicleAnimator : IAnimator {
		private readonly Player player;
		private readonly Node entranceNode;
		private readonly AnimatorWrapper entranceAnimator;
		private readonly DirectionCommand side;

		public EnterVehicleAnimator(Player player, Node entranceNode, AnimatorWrapper entranceAnimator, DirectionCommand side) {
			this.player = player;
			this.entranceNode = entranceNode;
			this.entranceAnimator = entranceAnimator;
			this.side = side;
		}

		public void Animate(System.Action finishedCallback) {
			player.Model.transform.forward = (entranceNode.Position - player.CurrentNode.SurfacePosition).xoz().normalized;
			var hash = side == DirectionCommand.Left ? AnimationConstants.ENTER_VEHICLE_LEFT_HASH : AnimationConstants.ENTER_VEHICLE_RIGHT_HASH;
			new AnimationHelper(player, hash, entranceAnimator).Animate(() => {
				player.SetAnimatedPosition(entranceNode.SurfacePosition);
				finishedCallback();
			});
		}
	}
}
