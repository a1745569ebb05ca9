using UnityEngine;

namespace Game {
	/// <summary>
	/// Plays the drop of an inventory item at a position.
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
			throw new System.NotImplementedException();
		}
	}
}
