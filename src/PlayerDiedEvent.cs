/*
 * Data-free event; its type alone reports that the player died.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class PlayerDiedEvent : IEvent {
        public PlayerDiedEvent() {
        }
    }
}
