/*
 * Data-free event; its type alone marks a level starting for free.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LevelStartForFreeEvent : IEvent {
        public LevelStartForFreeEvent() {
        }
    }
}
