namespace Game {
	/// <summary>
	/// Plays the player's electrocution on touching something electrified.
	/// </summary>
	public class ElectrocuteOnInteractAnimator : IAnimator {
		private readonly Player player;

		public ElectrocuteOnInteractAnimator(Player player) {
			this.player = player;
		}

		public void Animate(System.Action finishedCallback) {
			new AnimationHelper(player, AnimationConstants.ELECTROCUTE_INTERACT_HASH).Animate(finishedCallback);
		}
	}
}
