// Stand-in for the Unity engine: BoxCollider (a box in local space; bounds = its world axis-aligned box).
namespace UnityEngine {
	public class BoxCollider : Collider {
		[SerializeField] Vector3 m_Size = Vector3.one;

		public Vector3 size { set => m_Size = value; }

		public override Bounds bounds {
			get {
				var b = new Bounds(transform.position, Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(Vector3.Scale(m_Size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
				return b;
			}
		}
	}
}
