using UnityEngine;

namespace Sticky.Utils {
	public static class LayerMaskExtensions {
		/// <summary>
		/// Whether the mask has the bit of layer.
		/// </summary>
		public static bool Contains(this LayerMask mask, int layer) {
			return (mask.value & (1 << layer)) != 0;
		}
	}
}
