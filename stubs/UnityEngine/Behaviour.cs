// Stand-in for the Unity engine: Behaviour (a component that is always enabled).
namespace UnityEngine {
	public class Behaviour : Component {
		public bool isActiveAndEnabled => !destroyed && m_GameObject != null && m_GameObject.activeInHierarchy;
	}
}
