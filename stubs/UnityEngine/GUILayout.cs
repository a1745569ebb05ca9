// Stand-in for the Unity engine: automatic-layout immediate-mode GUI over GUI's recording. No
// layout is computed, since nothing is rendered.
namespace UnityEngine {
	public static class GUILayout {
		public static void BeginVertical() {
		}

		public static void EndVertical() {
		}

		public static void BeginHorizontal() {
		}

		public static void BeginHorizontal(string style) {
		}

		public static void EndHorizontal() {
		}

		public static void FlexibleSpace() {
		}

		public static void Space(float pixels) {
		}

		public static GUILayoutOption Width(float width) {
			return new GUILayoutOption();
		}

		public static void Label(string text, params GUILayoutOption[] options) {
			GUI.Record("Label", text);
		}

		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) {
			GUI.Record("Label", text);
		}

		public static bool Button(string text, params GUILayoutOption[] options) {
			return GUI.DoPressable("Button", text);
		}

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) {
			return GUI.DoPressable("Button", text);
		}

		/// <summary>
		/// A press flips the value.
		/// </summary>
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) {
			return GUI.DoPressable("Toggle", text) ? !value : value;
		}

		/// <summary>
		/// One button per text; returns the index of the pressed one, else selected.
		/// </summary>
		public static int SelectionGrid(int selected, string[] texts, int xCount) {
			int result = selected;
			for (int i = 0; i < texts.Length; i++) {
				if (GUI.DoPressable("Button", texts[i])) {
					result = i;
				}
			}
			return result;
		}
	}
}
