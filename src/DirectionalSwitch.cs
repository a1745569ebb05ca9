using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A switch turned left or right by hand; it moves the receivers with its ID in its block.
	/// </summary>
	public class DirectionalSwitch : PuzzleElement, IDirectionalSwitch, IGizmo, IAnimated {
		[SerializeField]
		private int id;
		[SerializeField]
		private Transform gizmoRoot;

		public int ID => id;

		public DirectionCommand PendingCommand { get; set; }

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}

		public void ResetCommand() {
			PendingCommand = DirectionCommand.None;
		}

		public Vector3 GizmoPosition() {
			return gizmoRoot.position;
		}

		public Vector3 GizmoForward() {
			return gizmoRoot.forward;
		}
	}
}
