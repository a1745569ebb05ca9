using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Sits beside the model's Animator. The stand-in's animations have no root motion, so
	/// Initialize keeps nothing.
	/// </summary>
	public class TransformRootMotionApplier : MonoBehaviour {
		public void Initialize(AnimatorWrapper animator, Transform target, bool applyPosition, bool applyRotation) {
		}
	}
}
