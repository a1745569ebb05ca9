// Stand-in for the Unity engine: RectTransform (a UI transform with anchors and a size).
namespace UnityEngine {
	public sealed class RectTransform : Transform {
	}
}
