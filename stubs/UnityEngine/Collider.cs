// Stand-in for the Unity engine: Collider (no physics; gives world bounds).
namespace UnityEngine {
	public class Collider : Component {
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}
}
