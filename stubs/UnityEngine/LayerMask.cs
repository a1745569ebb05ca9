// Stand-in for the Unity engine: LayerMask (a bit mask of layers; the project's layer names are not known,
// so a new name gets the next free user layer, 8..31, the first time it is asked for).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	[Serializable]
	public struct LayerMask {
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		[SerializeField] int m_Mask;

		public int value => m_Mask;

		public static int NameToLayer(string layerName) {
			lock (names) {
				int i = names.IndexOf(layerName);
				if (i >= 0 || string.IsNullOrEmpty(layerName)) return string.IsNullOrEmpty(layerName) ? -1 : i;
				if (names.Count >= 32) return -1;
				names.Add(layerName);
				return names.Count - 1;
			}
		}
	}
}
