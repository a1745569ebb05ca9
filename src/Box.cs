using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A crate to push, pull and climb on; it floats once it is in water.
	/// </summary>
	public class Box : PuzzleElement, ISurface, ISurfaceIdentifiable, IMovable, IPushable, IPullable, IFloatable {
		[SerializeField]
		protected Transform graphic;

		[SerializeField]
		private SurfaceIdentifiers surfaceIdentifier;

		public SurfaceIdentifiers SurfaceIdentifier => surfaceIdentifier;

		public virtual bool CanBePulled => true;

		public Vector3 Momentum { get; set; }

		public bool HasMomentum => Momentum.sqrMagnitude > Mathf.Epsilon;

		public bool IsFloating { get; set; }

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}
	}
}
