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
			throw new System.NotImplementedException();
		}
	}
}
