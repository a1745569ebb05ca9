// Replacement for the Swizzle plug-in: vector swizzle extension methods, computed for real.
using UnityEngine;

namespace Swizzle {
	public static class SwizzleExtensions {
		/// <summary>
		/// x and z kept, y set to zero (o stands for zero).
		/// </summary>
		public static Vector3 xoz(this Vector3 v) {
			return new Vector3(v.x, 0f, v.z);
		}
	}
}
