using UnityEngine;

namespace Sticky.Utils.Animations {
	/// <summary>
	/// Parameter and layer access to an Animator by hash; the Try setters skip parameters the
	/// animator does not have.
	/// </summary>
	public class AnimatorWrapper {
		private readonly Animator animator;

		public AnimatorWrapper(Animator animator) {
			this.animator = animator;
		}

		public void SetBool(int hash, bool value) {
			animator.SetBool(hash, value);
		}

		public void SetTrigger(int hash) {
			animator.SetTrigger(hash);
		}

		public void ResetTrigger(int hash) {
			animator.ResetTrigger(hash);
		}

		public void TrySetBool(int hash, bool value) {
			if (HasParameter(hash)) {
				animator.SetBool(hash, value);
			}
		}

		public void TrySetFloat(int hash, float value) {
			if (HasParameter(hash)) {
				animator.SetFloat(hash, value);
			}
		}

		public void TrySetTrigger(int hash) {
			if (HasParameter(hash)) {
				animator.SetTrigger(hash);
			}
		}

		public int GetLayerIndex(string layerName) {
			return animator.GetLayerIndex(layerName);
		}

		public void SetLayerWeight(int layerIndex, float weight) {
			animator.SetLayerWeight(layerIndex, weight);
		}

		private bool HasParameter(int hash) {
			foreach (var parameter in animator.parameters) {
				if (parameter.nameHash == hash) {
					return true;
				}
			}
			return false;
		}
	}
}
