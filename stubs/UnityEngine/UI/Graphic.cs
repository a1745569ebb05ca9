// Stand-in for the Unity engine: Graphic (base of UI elements that draw).
namespace UnityEngine.UI {
	public abstract class Graphic : MonoBehaviour {
	}
}
