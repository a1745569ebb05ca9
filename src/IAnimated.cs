using Sticky.Utils.Actors;
using Sticky.Utils.Animations;

namespace Game {
	/// <summary>
	/// Something with an animator and the state handler that reports its states.
	/// </summary>
	public interface IAnimated {
		AnimatorWrapper AnimatorWrapper { get; }
		BiomechanicStateHandler StateHandler { get; }
	}
}
