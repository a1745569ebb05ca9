using UnityEngine;

namespace Game {
	/// <summary>
	/// Plays a move on an animated element, then sets the element at the target position.
	/// </summary>
	public class MoveElementAnimator : IAnimator {
		private readonly PuzzleElement element;
		private readonly int animationHash;
		private readonly Vector3 targetPosition;

		public MoveElementAnimator(PuzzleElement element, int animationHash, Vector3 targetPosition) {
			this.element = element;
			this.animationHash = animationHash;
			this.targetPosition = targetPosition;
		}

		public void Animate(System.Action finishedCallback) {
			new AnimationHelper((IAnimated)element, animationHash).Animate(() => {
				element.BaseTransform.position = targetPosition;
				finishedCallback();
			});
		}
	}
}
