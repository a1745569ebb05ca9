// Stand-in for the Unity engine: Cubemap (a blank placeholder texture).
namespace UnityEngine {
	public class Cubemap : Texture {
	}
}
