using UnityEngine;

namespace Game {
	/// <summary>
	/// An element with an interaction button at its gizmo and its own animator.
	/// </summary>
	public abstract class InteractiveElement : AnimatedElement, IGizmo {
		[SerializeField]
		private Transform gizmoRoot;

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
