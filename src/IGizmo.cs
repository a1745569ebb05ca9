using UnityEngine;

namespace Game {
	/// <summary>
	/// Where an element's interaction button is shown and which way it faces.
	/// </summary>
	public interface IGizmo {
		Vector3 GizmoPosition();
		Vector3 GizmoForward();
	}
}
