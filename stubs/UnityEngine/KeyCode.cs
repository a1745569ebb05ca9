// Stand-in for the Unity engine: KeyCode (the keys used here, with Unity's values).
namespace UnityEngine {
	public enum KeyCode {
		None = 0,
		Backspace = 8,
		Return = 13,
		Escape = 27,
		Space = 32,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Mouse0 = 323
	}
}
