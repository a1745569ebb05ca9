// Stand-in for the Unity engine: Sprite (a blank placeholder asset).
namespace UnityEngine {
	public class Sprite : Object {
	}
}
