/*
 * Data-free event; its type alone signals the pay wall to listeners.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class PayWallEvent : IEvent {
        public PayWallEvent() {
        }
    }
}
