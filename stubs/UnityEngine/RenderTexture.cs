// Stand-in for the Unity engine: RenderTexture (a blank placeholder texture).
namespace UnityEngine {
	public class RenderTexture : Texture {
		public RenderTexture(int width, int height, int depth) { }
	}
}
