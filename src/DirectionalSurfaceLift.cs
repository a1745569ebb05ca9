using UnityEngine;

namespace Game {
	/// <summary>
	/// A surface lift that moves in a set direction: along its right axis.
	/// </summary>
	public class DirectionalSurfaceLift : SurfaceLift {
		protected override Vector3 Step => transform.right;
	}
}
