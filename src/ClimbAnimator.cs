namespace Game {
	/// <summary>
	/// Plays the player's climb or jump from one surface to another.
	/// </summary>
	public class ClimbAnimator : IAnimator, System.IDisposable {
		private readonly Player player;
		private readonly Node source;
		private readonly Node destination;

		public ClimbAnimator(Player player, Node source, Node destination) {
			this.player = player;
			this.source = source;
			this.destination = destination;
		}

		public void Animate(System.Action finishedCallback) {
			throw new System.NotImplementedException();
		}

		public void Dispose() {
			throw new System.NotImplementedException();
		}
	}
}
