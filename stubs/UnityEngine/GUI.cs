// Stand-in for the Unity engine: immediate-mode GUI. Nothing is rendered; what each pass draws is
// recorded in Drawn, and the host presses a drawn button by its label for the next pass (PressNext).
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public class DrawnControl {
			public DrawnControl(string kind, string text) {
				Kind = kind;
				Text = text;
			}

			/// <summary>
			/// "Label", "Button", "Toggle" or "Texture".
			/// </summary>
			public string Kind { get; private set; }

			public string Text { get; private set; }
		}

		private static List<DrawnControl> drawn = new List<DrawnControl>();
		private static string nextPress;
		private static string press;

		public static Color color { get; set; } = Color.white;

		public static bool enabled { get; set; } = true;

		/// <summary>
		/// The controls drawn by the latest pass, in drawing order.
		/// </summary>
		public static IReadOnlyList<DrawnControl> Drawn {
			get { return drawn; }
		}

		/// <summary>
		/// The first enabled button (or toggle) with this label in the next pass is pressed.
		/// </summary>
		public static void PressNext(string label) {
			nextPress = label;
		}

		/// <summary>
		/// Called by the host before the OnGUI calls of a frame.
		/// </summary>
		internal static void BeginPass() {
			drawn = new List<DrawnControl>();
			press = nextPress;
			nextPress = null;
		}

		/// <summary>
		/// Called by the host after the OnGUI calls of a frame: a press no control took is dropped.
		/// </summary>
		internal static void EndPass() {
			press = null;
		}

		internal static void ResetState() {
			drawn = new List<DrawnControl>();
			nextPress = null;
			press = null;
			color = Color.white;
			enabled = true;
		}

		public static void Label(Rect position, string text) {
			Record("Label", text);
		}

		// Recorded as a "Texture" with the texture's name.
		public static void DrawTexture(Rect position, Texture image) {
			Record("Texture", image.name);
		}

		internal static void Record(string kind, string text) {
			drawn.Add(new DrawnControl(kind, text));
		}

		/// <summary>
		/// Records the control and tells whether the host pressed it; a press is used up by the
		/// first enabled control with its label.
		/// </summary>
		internal static bool DoPressable(string kind, string text) {
			Record(kind, text);
			if (!enabled || press == null || press != text) {
				return false;
			}

			press = null;
			return true;
		}
	}
}
