// Stand-in for the Unity engine: ShadowResolution.
namespace UnityEngine {
	public enum ShadowResolution {
		Medium
	}
}
