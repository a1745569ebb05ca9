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

		/// <summary>
		/// The tool is put down on the surface the player stands on.
		/// </summary>
		public void Animate(System.Action finishedCallback) {
			new AnimationHelper(player, AnimationConstants.DROP_TOOL_HASH).Animate(() => {
				tool.SourceElement.BaseTransform.position = player.CurrentNode.SurfacePosition;
				tool.UpdatePosition();
				finishedCallback();
			});
		}
	}
}
