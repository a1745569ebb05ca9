using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Sits beside the model's Animator; Initialize gives it the animator and the transform that
	/// root motion moves.
	/// </summary>
	public class TransformRootMotionApplier : MonoBehaviour {
		private AnimatorWrapper animator;
		private Transform target;
		private bool applyPosition;
		private bool applyRotation;

		public void Initialize(AnimatorWrapper animator, Transform target, bool applyPosition, bool applyRotation) {
			this.animator = animator;
			this.target = target;
			this.applyPosition = applyPosition;
			this.applyRotation = applyRotation;
		}
	}
}
