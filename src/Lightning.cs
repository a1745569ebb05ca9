using Sticky.Utils.Events;
using Sticky.Utils.Services;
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

		public bool IsOn { get; set; } = true;

		/// <summary>
		/// The emission touches what it stands on.
		/// </summary>
		public Vector3 ContactPoint => Position;

		/// <summary>
		/// The strike on the conductor that anchored it.
		/// </summary>
		public void Anchored() {
			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new LightningEvent(this));
		}
	}
}
