using Sticky.Utils.Animations;

namespace Game {
	/// <summary>
	/// A switch turned left or right; the command waits until the environment applies it to the
	/// receivers with the same ID in the same block.
	/// </summary>
	public interface IDirectionalSwitch {
		int ID { get; }
		DirectionCommand PendingCommand { get; set; }
		AnimatorWrapper AnimatorWrapper { get; }
		void ResetCommand();
	}
}
