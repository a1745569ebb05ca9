// Stand-in for the Unity engine: Resources (assets as JSON files under <output>/Resources; media types are blank placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class Resources {
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		static readonly Type[] placeholders = {
			typeof(Sprite), typeof(Texture), typeof(AudioClip), typeof(Material), typeof(Mesh), typeof(RuntimeAnimatorController), typeof(Shader), typeof(Audio.AudioMixer)
		};

		internal static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

		// A component type gives that component of the prefab at path, as in Unity.
		public static Object Load(string path, Type systemTypeInstance) {
			if (string.IsNullOrEmpty(path)) return null;
			Object asset = LoadAsset(path, systemTypeInstance);
			if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance)) return go.GetComponent(systemTypeInstance);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		static Object LoadAsset(string path, Type type) {
			if (loaded.TryGetValue(path, out Object cached) && cached && (type.IsInstanceOfType(cached) || cached is GameObject)) return cached;
			foreach (Type p in placeholders)
				if (p.IsAssignableFrom(type) && type != typeof(Object)) {
					var blank = (Object)Activator.CreateInstance(type.IsAbstract ? p : type, true);
					blank.name = Path.GetFileName(path);
					return loaded[path] = blank;
				}
			string file = Path.Combine(Root, path + ".json");
			if (!File.Exists(file)) {
				// "Prefab/Child/..." names a child of a loaded prefab, so that a prefab's fields can refer into it.
				for (int slash = path.IndexOf('/'); slash > 0; slash = path.IndexOf('/', slash + 1))
					if (loaded.TryGetValue(path.Substring(0, slash), out Object prefab) && prefab is GameObject go)
						return go.transform.Find(path.Substring(slash + 1))?.gameObject;
				return null;
			}
			if (type == typeof(TextAsset)) return loaded[path] = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file));
			JsonElement json = doc.RootElement;
			Object asset;
			if (json.TryGetProperty("components", out _) || typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type)) {
				asset = Json.Prefab(json, go => loaded[path] = go);
			} else {
				Type t = json.TryGetProperty("$type", out JsonElement tn) ? Json.FindType(tn.GetString()) : type;
				var so = ScriptableObject.New(t);
				so.name = Path.GetFileName(path);
				loaded[path] = so;
				Json.Fill(json, so);
				ScriptableObject.Wake(so);
				asset = so;
			}
			return asset;
		}

		internal static void Reset() => loaded.Clear();
	}
}
