// Stand-in for the Unity engine: how a GUI control looks (nothing is rendered).
namespace UnityEngine {
	public class GUIStyle {
		public GUIStyle() {
		}

		public GUIStyle(GUIStyle other) {
			wordWrap = other.wordWrap;
		}

		public bool wordWrap { get; set; }
	}
}
