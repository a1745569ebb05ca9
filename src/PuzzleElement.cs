using UnityEngine;

namespace Game {
	/// <summary>
	/// A piece of the level on the grid (unit 1). Position is the centre of its base, SurfacePosition
	/// the centre of its top, where something stands; the height comes from the serialized field.
	/// </summary>
	public class PuzzleElement : MonoBehaviour {
		[SerializeField]
		protected float height = 1f;

		/// <summary>
		/// Whether a character may stand on the element's surface nodes.
		/// </summary>
		public virtual bool IsLinkable => true;

		/// <summary>
		/// Whether the element, standing on a surface, keeps characters off that surface.
		/// </summary>
		public virtual bool IsBlocking => true;

		/// <summary>
		/// The level block the element was placed in.
		/// </summary>
		public Transform ParentBlock => transform.parent;

		public Transform BaseTransform => transform;

		public Vector3 Position => BaseTransform.position;

		public Vector3 SurfacePosition => Position + Vector3.up * height;

		public float SurfaceHeight => SurfacePosition.y;

		/// <summary>
		/// A move along the element's forward axis gives the long hash, one across it the wide hash;
		/// flip is set when the move runs against that axis.
		/// </summary>
		public int PickOrientationBasedAnimationHash(Vector3 direction, int longHash, int wideHash, out bool flip) {
			var along = Vector3.Dot(direction, transform.forward);
			var across = Vector3.Dot(direction, transform.right);
			if (Mathf.Abs(along) >= Mathf.Abs(across)) {
				flip = along < 0f;
				return longHash;
			}
			flip = across < 0f;
			return wideHash;
		}
	}
}
