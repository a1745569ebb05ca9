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
			throw new System.NotImplementedException();
		}
	}
}
