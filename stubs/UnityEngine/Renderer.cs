// Stand-in for the Unity engine: Renderer (draws nothing; keeps its material).
namespace UnityEngine {
	public class Renderer : Component {
		[SerializeField] Material m_Material;
		bool instanced;

		public bool enabled { set { } }

		public Material sharedMaterial { set { m_Material = value; instanced = false; } }

		// Reading material gives this renderer its own copy, as in Unity.
		public Material material {
			get {
				if (!instanced) {
					m_Material = m_Material != null ? new Material(m_Material) { name = m_Material.name + " (Instance)" } : new Material();
					instanced = true;
				}
				return m_Material;
			}
		}
	}
}
