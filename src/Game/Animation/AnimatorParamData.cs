using Sticky.Utils.Actors;
using Sticky.Utils.Animations;

namespace Game.Animation {
	/// <summary>
	/// A second animator that plays alongside an animation: the triggers it is given and, when it
	/// has one, the state handler that reports the end of the last of them.
	/// </summary>
	public struct AnimatorParamData {
		public readonly AnimatorWrapper Animator;
		public readonly BiomechanicStateHandler StateHandler;
		public readonly int[] Hashes;

		public AnimatorParamData(AnimatorWrapper animator, BiomechanicStateHandler stateHandler, params int[] hashes) {
			Animator = animator;
			StateHandler = stateHandler;
			Hashes = hashes;
		}
	}
}
