// Stand-in for the Unity engine: JsonUtility (fills serialized fields from JSON; Object fields take resource paths).
using System.Text.Json;

namespace UnityEngine {
	public static class JsonUtility {
		public static void FromJsonOverwrite(string json, object objectToOverwrite) {
			using JsonDocument doc = JsonDocument.Parse(json);
			Json.Fill(doc.RootElement, objectToOverwrite);
		}
	}
}
