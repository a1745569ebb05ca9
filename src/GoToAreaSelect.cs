/*
 * Data-free flow event for going to area select; listeners tell it apart only by type.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class GoToAreaSelect : FlowEvent {
        public GoToAreaSelect() {
        }
    }
}
