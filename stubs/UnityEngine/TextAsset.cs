// Stand-in for the Unity engine: TextAsset (the text of a resource file, as Resources.Load gives it).
namespace UnityEngine {
	public class TextAsset : Object {
		public TextAsset(string text) { this.text = text; }

		public string text { get; }
	}
}
