// Stand-in for the Unity engine: Time (advanced by Host.Frame by a fixed 1/30 s step × timeScale).
namespace UnityEngine {
	public static class Time {
		public const float FixedStep = 1f / 30f;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance() {
			frameCount++;
			unscaledDeltaTime = FixedStep;
			deltaTime = FixedStep * timeScale;
			time += deltaTime;
			// Fixed steps here; Unity counts wall-clock time.
			realtimeSinceStartup += unscaledDeltaTime;
		}

		internal static void Reset() {
			time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}
}
