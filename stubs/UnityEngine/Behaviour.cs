// Stand-in for the Unity engine: Behaviour (a component that can be enabled or disabled).
namespace UnityEngine {
	public class Behaviour : Component {
		bool m_Enabled = true;

		public bool enabled {
			get => m_Enabled;
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled => m_Enabled && !destroyed && m_GameObject != null && m_GameObject.activeInHierarchy;
	}
}
