using UnityEngine;

namespace Game {
	/// <summary>
	/// Moves an element to a target position over a duration.
	/// </summary>
	public class EasedMoveAnimationHelper : IAnimator {
		private readonly PuzzleElement element;
		private readonly Vector3 targetPosition;
		private readonly float duration;

		public EasedMoveAnimationHelper(PuzzleElement element, Vector3 targetPosition, float duration) {
			this.element = element;
			this.targetPosition = targetPosition;
			this.duration = duration;
		}

		public void Animate(System.Action finishedCallback) {
			throw new System.NotImplementedException();
		}
	}
}
