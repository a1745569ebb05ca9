using System;
using UnityEngine;

namespace Sticky.Utils.Actors {
	/// <summary>
	/// Tells its listeners when a state of the Animator on the same GameObject begins and ends.
	/// Only the states listed in stateNames are reported by name.
	/// </summary>
	public class BiomechanicStateHandler : MonoBehaviour {
		[SerializeField]
		private string[] stateNames = new string[0];

		private Animator animator;

		public event Action<string> BiomechanicStateEnteredEvent;
		public event Action<int> StateExitedEvent;

		private void Awake() {
			animator = GetComponent<Animator>();
			animator.StateEntered += OnStateEntered;
			animator.StateExited += OnStateExited;
		}

		private void OnDestroy() {
			animator.StateEntered -= OnStateEntered;
			animator.StateExited -= OnStateExited;
		}

		private void OnStateEntered(int layer, int stateHash) {
			foreach (var stateName in stateNames) {
				if (Animator.StringToHash(stateName) == stateHash && BiomechanicStateEnteredEvent != null) {
					BiomechanicStateEnteredEvent(stateName);
				}
			}
		}

		private void OnStateExited(int layer, int stateHash) {
			if (StateExitedEvent != null) {
				StateExitedEvent(stateHash);
			}
		}
	}
}
