using UnityEngine;

namespace Game {
	/// <summary>
	/// A valve the player turns by hand.
	/// </summary>
	public class Valve : PuzzleElement, IManipulableSwitch, IGizmo {
		[SerializeField]
		private Transform gizmoRoot;

		public bool IsOn { get; set; }

		public bool FirstTimeUse { get; set; } = true;

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
