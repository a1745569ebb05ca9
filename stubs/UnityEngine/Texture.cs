// Stand-in for the Unity engine: Texture (a blank placeholder asset).
namespace UnityEngine {
	public class Texture : Object {
	}
}
