using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A wall of glass, ice or stone that the hammer breaks; glass and stone may hold water back.
	/// </summary>
	public class BreakableSurface : HighlightedElement, IHittable, ILeak, ISurfaceIdentifiable, IAnimated {
		[SerializeField]
		private SurfaceIdentifiers surfaceIdentifier = SurfaceIdentifiers.Glass;

		[SerializeField]
		private bool potentialLeak;

		public SurfaceIdentifiers SurfaceIdentifier => surfaceIdentifier;

		public bool IsPotentialLeak => potentialLeak;

		public Vector3 Forward => transform.forward;

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}
	}
}
