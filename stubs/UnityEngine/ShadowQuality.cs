// Stand-in for the Unity engine: ShadowQuality.
namespace UnityEngine {
	public enum ShadowQuality {
		Disable,
		HardOnly,
		All
	}
}
