// Stand-in for the Unity engine: Input (pointer and keys as the host set them; applied at the start of each frame).
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		static Vector2 hostPosition, position;
		static bool hostPressed, pressed, wasPressed;
		static readonly HashSet<KeyCode> hostKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();

		internal static void SetPointer(Vector2 screenPosition, bool down) { hostPosition = screenPosition; hostPressed = down; }
		internal static void SetKey(KeyCode key, bool down) { if (down) hostKeys.Add(key); else hostKeys.Remove(key); }

		internal static void Advance() {
			wasPressed = pressed;
			position = hostPosition;
			pressed = hostPressed;
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
			keys.Clear();
			keys.UnionWith(hostKeys);
		}

		internal static void Reset() {
			hostPosition = position = Vector2.zero;
			hostPressed = pressed = wasPressed = false;
			hostKeys.Clear(); keys.Clear(); lastKeys.Clear();
		}

		public static Vector3 mousePosition => position;
		/// <summary>
		/// Only button 0 is tracked here, so other buttons always read as up; Unity reports them
		/// too.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && pressed;
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed && !wasPressed;

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
	}
}
