// Stand-in for the Unity engine: a layout option (a fixed width) given to GUILayout controls.
namespace UnityEngine {
	public class GUILayoutOption {
		internal GUILayoutOption(float width) {
			this.width = width;
		}

		internal float width;
	}
}
