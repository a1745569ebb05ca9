// Stand-in for the Unity engine: Texture2D (a blank placeholder texture).
namespace UnityEngine {
	public class Texture2D : Texture {
		public static Texture2D whiteTexture { get; } = new Texture2D { name = "UnityWhite" };
	}
}
