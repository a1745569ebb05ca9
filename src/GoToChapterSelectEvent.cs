/*
 * Data-free flow event for going to chapter select; listeners tell it apart only by type.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class GoToChapterSelectEvent : FlowEvent {
        public GoToChapterSelectEvent() {
        }
    }
}
