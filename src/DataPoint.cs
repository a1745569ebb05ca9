using UnityEngine;

namespace Game {
	/// <summary>
	/// A terminal whose data the player gathers through the button at its gizmo.
	/// </summary>
	public class DataPoint : PuzzleElement, IDataPoint, IGizmo {
		[SerializeField]
		private Transform gizmoRoot;

		public bool Gathered { get; set; }

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
