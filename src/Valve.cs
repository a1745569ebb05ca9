using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A valve the player turns by hand.
	/// </summary>
	public class Valve : PuzzleElement, IManipulableSwitch, IGizmo, IAnimated {
		[SerializeField]
		private Transform gizmoRoot;

		public bool IsOn { get; set; }

		public bool FirstTimeUse { get; set; } = true;

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
