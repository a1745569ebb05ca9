// Stand-in for the Unity engine: RenderTexture (a blank placeholder texture of a size).
namespace UnityEngine {
	public class RenderTexture : Texture {
		public RenderTexture(int width, int height, int depth) {
			this.width = width;
		}

		public int width { get; }
	}
}
