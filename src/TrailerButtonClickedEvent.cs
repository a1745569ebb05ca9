/*
 * Data-free event; listeners recognise a trailer button click only by its type.
 */
using Sticky.Utils.Events;

namespace Game {
	public class TrailerButtonClickedEvent : IEvent {
		public TrailerButtonClickedEvent() {
		}
	}
}
