using System.Collections;
using Sticky.Utils;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Moves an element, or a transform, to a target position over a duration, easing in and out.
	/// </summary>
	public class EasedMoveAnimationHelper : IAnimator {
		private readonly Transform transform;
		private readonly Vector3 targetPosition;
		private readonly float duration;

		public EasedMoveAnimationHelper(PuzzleElement element, Vector3 targetPosition, float duration)
			: this(element.BaseTransform, targetPosition, duration) {
		}

		public EasedMoveAnimationHelper(Transform transform, Vector3 targetPosition, float duration) {
			this.transform = transform;
			this.targetPosition = targetPosition;
			this.duration = duration;
		}

		public void Animate(System.Action finishedCallback) {
			GlobalServiceLocator.Instance.Get<ICoroutineService>().StartCoroutine(Move(finishedCallback), this);
		}

		private IEnumerator Move(System.Action finishedCallback) {
			var start = transform.position;
			for (var time = 0f; time < duration; time += Time.deltaTime) {
				var t = time / duration;
				transform.position = Vector3.Lerp(start, targetPosition, t * t * (3f - 2f * t));
				yield return null;
			}
			transform.position = targetPosition;
			finishedCallback();
		}
	}
}
