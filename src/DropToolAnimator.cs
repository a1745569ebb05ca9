namespace Game {
	/// <summary>
	/// Plays the drop of a held tool.
	/// </summary>
	public class DropToolAnimator : IAnimator {
		private readonly Player player;
		private readonly Node tool;

		public DropToolAnimator(Player player, Node tool) {
			this.player = player;
			this.tool = tool;
		}

		public void Animate(System.Action finishedCallback) {
			throw new System.NotImplementedException();
		}
	}
}
