// Stand-in for the Unity engine: Scene (a handle on a loaded scene).
using System.Linq;

namespace UnityEngine.SceneManagement {
	public struct Scene {
		internal int handle;

		internal Scene(int handle) { this.handle = handle; }

		public GameObject[] GetRootGameObjects() {
			int scene = handle;
			return Engine.gameObjects.Where(g => !g.destroyed && g.transform.parent == null && g.sceneHandle == scene).ToArray();
		}
	}
}
