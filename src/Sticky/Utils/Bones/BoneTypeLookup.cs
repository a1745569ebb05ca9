using UnityEngine;

namespace Sticky.Utils.Bones {
	/// <summary>
	/// Bone lookup over the transform hierarchy below a root.
	/// </summary>
	public class BoneTypeLookup {
		private readonly Transform root;

		public BoneTypeLookup(Transform root) {
			this.root = root;
		}
	}
}
