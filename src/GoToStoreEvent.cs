/*
 * Data-free flow event for going to the store; listeners tell it apart only by type.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class GoToStoreEvent : FlowEvent {
        public GoToStoreEvent() {
        }
    }
}
