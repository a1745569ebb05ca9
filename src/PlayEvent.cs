/*
 * Data-free flow event; only its type identifies the play action to listeners.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class PlayEvent : FlowEvent {
        public PlayEvent() {
        }
    }
}
