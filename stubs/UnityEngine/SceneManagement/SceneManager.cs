// Stand-in for the Unity engine: SceneManager (scenes are built by code the host registered per scene name).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		internal sealed class SceneData {
			public string name;
			public bool isLoaded;
		}

		internal const int DontDestroyOnLoadHandle = -1;
		const int StartHandle = 1;

		static readonly Dictionary<int, SceneData> scenes = new Dictionary<int, SceneData>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
		static int nextHandle = StartHandle + 1;
		static int activeHandle = StartHandle;
		static int? buildingHandle;

		static SceneManager() { Reset(); }

		public static event Action<Scene, LoadSceneMode> sceneLoaded;


		internal static int CreationHandle => buildingHandle ?? activeHandle;

		internal static void Register(string name, Action build) {
			builders[name] = build;
		}

		internal static void Reset() {
			scenes.Clear();
			builders.Clear();
			pending.Clear();
			scenes[DontDestroyOnLoadHandle] = new SceneData { name = "DontDestroyOnLoad", isLoaded = true };
			scenes[StartHandle] = new SceneData { name = "", isLoaded = true };
			activeHandle = StartHandle;
			nextHandle = StartHandle + 1;
			buildingHandle = null;
			sceneLoaded = null;
		}


		public static Scene GetSceneByName(string name) => new Scene(scenes.FirstOrDefault(s => s.Value.name == name && s.Value.isLoaded).Key);

		// The load happens at the start of the next Host.Frame (progress 0.9 until then).
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) {
			if (!builders.ContainsKey(sceneName)) {
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return null;
			}
			var op = new AsyncOperation { progress = 0.9f, run = () => Load(sceneName, mode) };
			pending.Add(op);
			return op;
		}

		/// <summary>
		/// Any scene is unloaded here, even the only one loaded, which Unity refuses.
		/// </summary>
		public static AsyncOperation UnloadSceneAsync(string sceneName) {
			int handle = GetSceneByName(sceneName).handle;
			var op = new AsyncOperation { progress = 0.9f, run = () => Unload(handle) };
			pending.Add(op);
			return op;
		}

		internal static void ProcessAsync() {
			foreach (AsyncOperation op in pending.ToArray()) {
				pending.Remove(op);
				op.Finish();
			}
		}

		static void Load(string name, LoadSceneMode mode) {
			if (mode == LoadSceneMode.Single)
				foreach (int h in scenes.Keys.Where(k => k != DontDestroyOnLoadHandle).ToList()) Unload(h);
			int handle = nextHandle++;
			var data = new SceneData { name = name };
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
