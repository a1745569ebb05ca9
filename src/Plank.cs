using UnityEngine;

namespace Game {
	/// <summary>
	/// A plank to carry and lay down as a surface to walk on.
	/// </summary>
	public class Plank : PuzzleElement, ICollectible, ISurface, IGizmo, IHighlighted {
		[SerializeField]
		private Transform gizmoRoot;

		/// <summary>
		/// Shown while the element's button is offered; a level may leave it out.
		/// </summary>
		[SerializeField]
		private GameObject highlight;

		public bool IsCollected { get; set; }

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}

		public void SetHighlightActive() {
			if (highlight) {
				highlight.SetActive(true);
			}
		}

		public void SetHighlightInactive() {
			if (highlight) {
				highlight.SetActive(false);
			}
		}
	}
}
