using UnityEngine;

namespace Game {
	/// <summary>
	/// A lantern to carry and throw to set flammables alight.
	/// </summary>
	public class Lantern : PuzzleElement, ICollectible, IGizmo {
		[SerializeField]
		private Transform gizmoRoot;

		public bool IsCollected { get; set; }

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
