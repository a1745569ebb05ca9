/*
 * Data-free event; its type alone marks a paid level start.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LevelStartPaidEvent : IEvent {
        public LevelStartPaidEvent() {
        }
    }
}
