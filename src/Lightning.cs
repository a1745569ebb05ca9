using UnityEngine;

namespace Game {
	/// <summary>
	/// A lightning emission: live current that a conductor anchors. It stands on surfaces without
	/// keeping anyone off them.
	/// </summary>
	public class Lightning : PuzzleElement, IElectrifier {
		public override bool IsBlocking => false;

		/// <summary>
		/// The conductor's node the emission is held at, or null.
		/// </summary>
		public Node Anchor { get; set; }

		/// <summary>
		/// The node the emission has just left.
		/// </summary>
		public Node PreviousNode { get; private set; }

		public bool IsOn {
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}

		public Vector3 ContactPoint {
			get { throw new System.NotImplementedException(); }
		}

		public void Anchored() {
			throw new System.NotImplementedException();
		}
	}
}
