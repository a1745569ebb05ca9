using UnityEngine;

namespace Game {
	/// <summary>
	/// A plank to carry and lay down as a surface to walk on.
	/// </summary>
	public class Plank : HighlightedElement, ICollectible, ISurface, IGizmo {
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
