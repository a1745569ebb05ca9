/*
 * Data-free event; its type alone marks a level starting after a purchase.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LevelStartAfterPurchaseEvent : IEvent {
        public LevelStartAfterPurchaseEvent() {
        }
    }
}
