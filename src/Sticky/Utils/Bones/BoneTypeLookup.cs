using UnityEngine;

namespace Sticky.Utils.Bones {
	/// <summary>
	/// Bone lookup over the transform hierarchy below a root.
	/// </summary>
	public class BoneTypeLookup {
		public BoneTypeLookup(Transform root) {
		}
	}
}
