using UnityEngine;

namespace Game {
	/// <summary>
	/// An item to collect into the inventory, such as those a CollectItemObjective counts; its
	/// collect button stands at its gizmo.
	/// </summary>
	public class Collectible : HighlightedElement, ICollectible, IGizmo {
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
