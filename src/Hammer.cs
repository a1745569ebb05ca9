using UnityEngine;

namespace Game {
	/// <summary>
	/// A heavy tool to carry and break glass, ice and stone with.
	/// </summary>
	public class Hammer : HighlightedElement, ICollectible, IGizmo {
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
