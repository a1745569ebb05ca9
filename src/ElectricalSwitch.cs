using UnityEngine;

namespace Game {
	/// <summary>
	/// An electrical switch the player turns by hand.
	/// </summary>
	public class ElectricalSwitch : PuzzleElement, IManipulableSwitch, IGizmo {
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
