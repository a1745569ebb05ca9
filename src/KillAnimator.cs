namespace Game {
	/// <summary>
	/// Plays the player's death, on land or swimming.
	/// </summary>
	public class KillAnimator : IAnimator {
		public enum KillType {
			Common,
			Swimming
		}

		private readonly Player player;
		private readonly KillType killType;

		public KillAnimator(Player player, KillType killType) {
			this.player = player;
			this.killType = killType;
		}

		public void Animate(System.Action finishedCallback) {
			throw new System.NotImplementedException();
		}
	}
}
