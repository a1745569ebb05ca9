using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Plays the drop of an inventory item at a position: the item is laid with its surface at the
	/// position, along the direction from the player.
	/// </summary>
	public class DropItemAnimator : IAnimator {
		private readonly Player player;
		private readonly Node item;
		private readonly Vector3 dropPosition;

		public DropItemAnimator(Player player, Node item, Vector3 dropPosition) {
			this.player = player;
			this.item = item;
			this.dropPosition = dropPosition;
		}

		public void Animate(System.Action finishedCallback) {
			var direction = (dropPosition - player.CurrentNode.SurfacePosition).xoz().normalized;
			player.Model.transform.forward = direction;
			var hash = item.SourceElement is Plank ? AnimationConstants.DROP_PLANK_HASH : AnimationConstants.DROP_TOOL_HASH;

			new AnimationHelper(player, hash).Animate(() => {
				var element = item.SourceElement;
				var thickness = element.SurfacePosition.y - element.Position.y;
				element.transform.SetParent(null);
				element.transform.forward = direction;
				element.BaseTransform.position = dropPosition - Vector3.up * thickness;
				finishedCallback();
			});
		}
	}
}
