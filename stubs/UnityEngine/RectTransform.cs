// Stand-in for the Unity engine: RectTransform (a UI transform with anchors and a size).
namespace UnityEngine {
	public sealed class RectTransform : Transform {
		public Vector2 anchoredPosition { get; set; }
		public Vector2 sizeDelta { get; set; }
	}
}
