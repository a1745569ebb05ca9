using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A wall of glass, ice or stone that the hammer breaks; glass and stone may hold water back.
	/// </summary>
	public class BreakableSurface : PuzzleElement, IHittable, ILeak, ISurfaceIdentifiable, IAnimated, IHighlighted {
		[SerializeField]
		private SurfaceIdentifiers surfaceIdentifier = SurfaceIdentifiers.Glass;

		[SerializeField]
		private bool potentialLeak;

		/// <summary>
		/// Shown while the hit button is offered; a level may leave it out.
		/// </summary>
		[SerializeField]
		private GameObject highlight;

		public SurfaceIdentifiers SurfaceIdentifier => surfaceIdentifier;

		public bool IsPotentialLeak => potentialLeak;

		public Vector3 Forward => transform.forward;

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}

		public void SetHighlightActive() {
			if (highlight) {
				highlight.SetActive(true);
			}
		}

		public void SetHighlightInactive() {
			if (highlight) {
				highlight.SetActive(false);
			}
		}
	}
}
