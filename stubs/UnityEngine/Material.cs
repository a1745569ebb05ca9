// Stand-in for the Unity engine: Material (a placeholder that keeps the colors set on it).
using System.Collections.Generic;

namespace UnityEngine {
	public class Material : Object {
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material() { }
		public Material(Material source) {
			name = source.name;
			foreach (var p in source.colors) colors[p.Key] = p.Value;
		}

		public Color color => GetColor("_Color");

		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors.TryGetValue(name, out Color c) ? c : Color.white;
		public void SetTexture(string name, Texture value) { }
		public void SetFloat(string name, float value) { }
	}
}
