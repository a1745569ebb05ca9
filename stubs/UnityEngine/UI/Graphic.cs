// Stand-in for the Unity engine: Graphic (base of UI elements that draw; keeps its color).
namespace UnityEngine.UI {
	public abstract class Graphic : MonoBehaviour {
		[SerializeField] Color m_Color = Color.white;

		public virtual Color color { get => m_Color; set => m_Color = value; }
	}
}
