/*
 * Data-free event; its type alone marks a level starting after an ad.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LevelStartAfterAdEvent : IEvent {
        public LevelStartAfterAdEvent() {
        }
    }
}
