using Sticky.Utils.Events;

namespace Game {
	/// <summary>
	/// An animation event passed on as a global event.
	/// </summary>
	public class AnimationEventWrapper : IEvent {
		public string stringParameter;
	}
}
