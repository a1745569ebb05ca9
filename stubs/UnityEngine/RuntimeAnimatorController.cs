// Stand-in for the Unity engine: RuntimeAnimatorController (a blank placeholder asset).
namespace UnityEngine {
	public class RuntimeAnimatorController : Object {
	}
}
