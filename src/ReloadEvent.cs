/*
 * Data-free flow event; only its type identifies a reload to listeners.
 */
namespace Game {
	using Sticky.Utils.Flow;

	public class ReloadEvent : FlowEvent {
		public ReloadEvent() {
		}
	}
}
