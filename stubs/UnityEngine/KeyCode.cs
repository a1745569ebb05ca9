// Stand-in for the Unity engine: KeyCode (the keys used here, with Unity's values).
namespace UnityEngine {
	public enum KeyCode {
		Escape = 27
	}
}
