// Stand-in for the Unity engine: PlayerPrefs (kept in Host.DataFolder/PlayerPrefs.json, written on every change).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class PlayerPrefs {
		static Dictionary<string, JsonElement> values;

		static string File => Path.Combine(Host.DataFolder, "PlayerPrefs.json");

		static Dictionary<string, JsonElement> Values {
			get {
				if (values == null)
					values = System.IO.File.Exists(File)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(System.IO.File.ReadAllText(File))
						: new Dictionary<string, JsonElement>();
				return values;
			}
		}

		static void Set(string key, object value) {
			Values[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}

		public static void SetInt(string key, int value) => Set(key, value);
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
		public static void Save() => System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Values));

		// Forgets the in-memory copy; the next call reads the file again.
		internal static void Unload() => values = null;
	}
}
