// Stand-in for the Unity engine: Collider (no physics; gives world bounds).
namespace UnityEngine {
	public class Collider : Component {
		[SerializeField] bool m_Enabled = true;

		public bool enabled { get => m_Enabled; set => m_Enabled = value; }
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}
}
