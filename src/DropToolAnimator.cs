using Sticky.Utils.Services;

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
		/// The tool is put down on the surface the player stands on, back in the level's graph.
		/// </summary>
		public void Animate(System.Action finishedCallback) {
			new AnimationHelper(player, AnimationConstants.DROP_TOOL_HASH).Animate(() => {
				tool.SourceElement.transform.SetParent(null);
				tool.SourceElement.BaseTransform.position = player.CurrentNode.SurfacePosition;
				GlobalServiceLocator.Instance.Get<World>().Graph.AddNode(tool.SourceElement);
				finishedCallback();
			});
		}
	}
}
