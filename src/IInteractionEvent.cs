using Sticky.Utils.Events;

namespace Game {
	public interface IInteractionEvent : IEvent {
		InteractionInfo InteractionInfo { get; }
	}
}
