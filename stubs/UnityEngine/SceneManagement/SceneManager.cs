// Stand-in for the Unity engine: SceneManager (scenes are built by code the host registered per scene name).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		internal sealed class SceneData {
			public string name;
			public int buildIndex;
			public bool isLoaded;
		}

		internal const int DontDestroyOnLoadHandle = -1;
		const int StartHandle = 1;

		static readonly Dictionary<int, SceneData> scenes = new Dictionary<int, SceneData>();
		static readonly List<string> builderNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
		static int nextHandle = StartHandle + 1;
		static int activeHandle = StartHandle;
		static int? buildingHandle;

		static SceneManager() { Reset(); }

		public static event Action<Scene, LoadSceneMode> sceneLoaded;


		internal static int CreationHandle => buildingHandle ?? activeHandle;
		internal static SceneData Data(int handle) => scenes.TryGetValue(handle, out SceneData d) ? d : null;
		internal static Scene SceneOf(int handle) => new Scene(handle);

		internal static void Register(string name, Action build) {
			if (!builders.ContainsKey(name)) builderNames.Add(name);
			builders[name] = build;
		}

		internal static void Reset() {
			scenes.Clear();
			builders.Clear();
			builderNames.Clear();
			pending.Clear();
			scenes[DontDestroyOnLoadHandle] = new SceneData { name = "DontDestroyOnLoad", buildIndex = -1, isLoaded = true };
			scenes[StartHandle] = new SceneData { name = "", buildIndex = -1, isLoaded = true };
			activeHandle = StartHandle;
			nextHandle = StartHandle + 1;
			buildingHandle = null;
			sceneLoaded = null;
		}


		public static Scene GetSceneByName(string name) => new Scene(scenes.FirstOrDefault(s => s.Value.name == name && s.Value.isLoaded).Key);

		public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
		public static void LoadScene(string sceneName, LoadSceneMode mode) {
			if (!builders.ContainsKey(sceneName)) {
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return;
			}
			Load(sceneName, mode);
		}

		// The load happens at the start of the next Host.Frame once allowSceneActivation is true (progress 0.9 until then).
		public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) {
			if (!builders.ContainsKey(sceneName)) {
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return null;
			}
			var op = new AsyncOperation { progress = 0.9f, run = () => Load(sceneName, mode) };
			pending.Add(op);
			return op;
		}

		public static AsyncOperation UnloadSceneAsync(string sceneName) {
			int handle = GetSceneByName(sceneName).handle;
			var op = new AsyncOperation { progress = 0.9f, run = () => Unload(handle) };
			pending.Add(op);
			return op;
		}

		internal static void ProcessAsync() {
			foreach (AsyncOperation op in pending.ToArray()) {
				if (!op.allowSceneActivation) continue;
				pending.Remove(op);
				op.Finish();
			}
		}

		static void Load(string name, LoadSceneMode mode) {
			if (mode == LoadSceneMode.Single)
				foreach (int h in scenes.Keys.Where(k => k != DontDestroyOnLoadHandle).ToList()) Unload(h);
			int handle = nextHandle++;
			var data = new SceneData { name = name, buildIndex = builderNames.IndexOf(name) };
			scenes[handle] = data;
			if (mode == LoadSceneMode.Single) activeHandle = handle;
			int? outer = buildingHandle;
			buildingHandle = handle;
			Engine.BeginDefer();
			try {
				builders[name]();
			} finally {
				buildingHandle = outer;
				Engine.EndDefer();
			}
			data.isLoaded = true;
			sceneLoaded?.Invoke(new Scene(handle), mode);
		}

		static void Unload(int handle) {
			foreach (GameObject go in Engine.gameObjects.ToArray())
				if (!go.destroyed && go.transform.parent == null && go.sceneHandle == handle) Engine.DestroyNow(go);
			scenes.Remove(handle);
		}
	}
}
