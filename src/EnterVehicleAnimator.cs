using Sticky.Utils.Animations;

namespace Game {
	/// <summary>
	/// Plays the player's entry into a vehicle through the door on the given side.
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
			throw new System.NotImplementedException();
		}
	}
}
