using Sticky.Utils.Events;

namespace Sticky.Utils.Flow {
	/// <summary>
	/// Base of the events that move flows from state to state.
	/// </summary>
	public abstract class FlowEvent : IEvent {
	}
}
