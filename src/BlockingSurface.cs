/*
 * A non-linkable surface that blocks only after SetBlocking(true), because blocking starts false.
 * In the editor it draws a translucent red cube at its transform.
 */
using UnityEngine;

namespace Game {
	public class BlockingSurface : Surface, IPlayerBlockable {
		public override bool IsLinkable => false;

		public override bool IsBlocking => blocking;

		private bool blocking {
			get;
			set;
		}

		public void SetBlocking(bool to) {
			blocking = to;
		}

		protected void OnDrawGizmos() {
			Color old = Gizmos.color;
			Gizmos.color = new Color(1, 0, 0, 0.25f);
			Gizmos.DrawCube(transform.position, transform.rotation * transform.lossyScale);
			Gizmos.color = old;
		}
	}
}
