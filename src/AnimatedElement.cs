using Sticky.Utils.Actors;
using Sticky.Utils.Animations;
using UnityEngine;

namespace Game {
	/// <summary>
	/// An element with its own animator and the state handler that reports its states.
	/// </summary>
	public abstract class AnimatedElement : PuzzleElement, IAnimated {
		public AnimatorWrapper AnimatorWrapper { get; private set; }

		public BiomechanicStateHandler StateHandler { get; private set; }

		protected void Awake() {
			AnimatorWrapper = new AnimatorWrapper(GetComponentInChildren<Animator>());
			StateHandler = GetComponentInChildren<BiomechanicStateHandler>();
		}
	}
}
