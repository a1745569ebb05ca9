/*
 * Exposes a serialized battery bay and a gizmo transform, read on demand for position and forward
 * direction; the control is never linkable.
 */
using UnityEngine;

namespace Game {
	public class BatteryBayControl : PuzzleElement, IBatteryBayControl {
		[SerializeField]
		private BatteryBay bay;
		[SerializeField]
		private Transform gizmoRoot;

		public BatteryBay Bay => bay;
		public override bool IsLinkable => false;
		public Transform GizmoRoot => gizmoRoot;

		public Vector3 GizmoPosition() {
			return GizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return GizmoRoot.forward;
		}
	}
}
