using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// An element that burns where its ignite button is shown, with the fire on its animator.
	/// </summary>
	public abstract class Flammable : PuzzleElement, IFlammable, IGizmo, IAnimated {
		[SerializeField]
		private Transform gizmoRoot;

		public bool IsBurning { get; set; }

		public virtual bool BurnsOut => false;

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
