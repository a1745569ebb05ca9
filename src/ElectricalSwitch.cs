using System.Collections.Generic;
using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// An electrical switch the player turns by hand; it turns the electrifiers it powers on and off
	/// with it.
	/// </summary>
	public class ElectricalSwitch : PuzzleElement, IManipulableSwitch, IGizmo, IAnimated {
		[SerializeField]
		private Transform gizmoRoot;

		/// <summary>
		/// The powered elements; each is an IElectrifier.
		/// </summary>
		[SerializeField]
		private List<PuzzleElement> electrifiers = new List<PuzzleElement>();

		private bool isOn;

		public bool IsOn {
			get { return isOn; }
			set {
				isOn = value;
				foreach (var electrifier in electrifiers) {
					((IElectrifier)electrifier).IsOn = value;
				}
			}
		}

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
