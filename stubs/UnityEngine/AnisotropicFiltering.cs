// Stand-in for the Unity engine: AnisotropicFiltering.
namespace UnityEngine {
	public enum AnisotropicFiltering {
		Enable
	}
}
