using Sticky.Utils.Events;

namespace Sticky.Utils {
	/// <summary>
	/// The current mission is played again.
	/// </summary>
	public class RetryEvent : IEvent {
	}
}
