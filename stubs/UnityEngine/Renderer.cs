// Stand-in for the Unity engine: Renderer (draws nothing; keeps its enabled flag and materials).
namespace UnityEngine {
	public class Renderer : Component {
		[SerializeField] bool m_Enabled = true;
		[SerializeField] Material m_Material;
		bool instanced;

		public bool enabled { get => m_Enabled; set => m_Enabled = value; }

		public Material sharedMaterial { get => m_Material; set { m_Material = value; instanced = false; } }

		// Reading material gives this renderer its own copy, as in Unity.
		public Material material {
			get {
				if (!instanced) {
					m_Material = m_Material != null ? new Material(m_Material) { name = m_Material.name + " (Instance)" } : new Material();
					instanced = true;
				}
				return m_Material;
			}
			set => sharedMaterial = value;
		}
	}
}
