// Stand-in for the Unity engine: Behaviour (a component that can be enabled or disabled).
namespace UnityEngine {
	public class Behaviour : Component {
		bool m_Enabled = true;

		public bool enabled => m_Enabled;

		public bool isActiveAndEnabled => m_Enabled && !destroyed && m_GameObject != null && m_GameObject.activeInHierarchy;
	}
}
