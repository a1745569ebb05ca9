using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A barrel of oil, kicked along the floor.
	/// </summary>
	public class OilBarrel : PuzzleElement, IBarrel, IMovable, IPushable {
		public Vector3 Momentum { get; set; }

		public bool HasMomentum => Momentum.sqrMagnitude > Mathf.Epsilon;

		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}
	}
}
