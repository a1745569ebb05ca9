// Stand-in for the Unity engine: Text (a UI label; keeps its text).
namespace UnityEngine.UI {
	public class Text : Graphic {
		[SerializeField] string m_Text = "";

		public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
	}
}
