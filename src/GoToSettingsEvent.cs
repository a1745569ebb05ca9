/*
 * Data-free flow event for going to settings; listeners tell it apart only by type.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class GoToSettingsEvent : FlowEvent {
        public GoToSettingsEvent() {
        }
    }
}
