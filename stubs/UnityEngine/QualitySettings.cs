// Stand-in for the Unity engine: QualitySettings (plain holders of the graphics settings).
namespace UnityEngine {
	public static class QualitySettings {
		public static int masterTextureLimit { get; set; }
		public static int antiAliasing { get; set; }
		public static AnisotropicFiltering anisotropicFiltering => AnisotropicFiltering.Enable;
		public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
		public static ShadowResolution shadowResolution => ShadowResolution.Medium;
		public static bool softParticles { get; set; }
		public static bool realtimeReflectionProbes { get; set; }
	}
}
