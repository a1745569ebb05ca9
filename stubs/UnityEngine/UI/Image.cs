// Stand-in for the Unity engine: Image (a UI sprite; keeps its sprite).
namespace UnityEngine.UI {
	public class Image : Graphic {
		[SerializeField] Sprite m_Sprite;

		public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
	}
}
