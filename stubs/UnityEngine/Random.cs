// Stand-in for the Unity engine: Random (pseudo-random numbers).
namespace UnityEngine {
	public static class Random {
		static readonly System.Random rng = new System.Random();

		/// <summary>
		/// Never returns maxInclusive, unlike Unity.
		/// </summary>
		public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive);
		public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);
	}
}
