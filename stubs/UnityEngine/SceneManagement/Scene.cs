// Stand-in for the Unity engine: Scene (a handle on a loaded scene).
using System.Linq;

namespace UnityEngine.SceneManagement {
	public struct Scene {
		internal int handle;

		internal Scene(int handle) { this.handle = handle; }

		public string name => SceneManager.Data(handle)?.name;
		public int buildIndex => SceneManager.Data(handle)?.buildIndex ?? -1;
		public bool isLoaded => SceneManager.Data(handle)?.isLoaded ?? false;

		public GameObject[] GetRootGameObjects() {
			int scene = handle;
			return Engine.gameObjects.Where(g => !g.destroyed && g.transform.parent == null && g.sceneHandle == scene).ToArray();
		}

		public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
		public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
		public override bool Equals(object other) => other is Scene s && s.handle == handle;
		public override int GetHashCode() => handle;
	}
}
