using UnityEngine;

namespace Sticky.Utils {
	public static class VectorExtensions {
		/// <summary>
		/// The direction of vector, or fallback when vector is too short to have one.
		/// </summary>
		public static Vector3 SafeNormalize(this Vector3 vector, Vector3 fallback) {
			return vector.sqrMagnitude > Mathf.Epsilon ? vector.normalized : fallback;
		}
	}
}
