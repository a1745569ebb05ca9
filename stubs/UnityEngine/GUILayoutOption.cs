// Stand-in for the Unity engine: a layout option given to GUILayout controls.
namespace UnityEngine {
	public class GUILayoutOption {
	}
}
