// Stand-in for the Unity engine: Mesh (a blank placeholder asset).
namespace UnityEngine {
	public class Mesh : Object {
	}
}
