/*
 * Command event that attaches the acting player to the given InteractionInfo as a PlayerInfo
 * component.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class PerformCommandEvent : IEvent {
        public InteractionInfo InteractionInfo { get; private set; }

        public PerformCommandEvent(Player player, InteractionInfo interactionInfo) {
            this.InteractionInfo = interactionInfo;
            // A null InteractionInfo skips this step, so the player goes unrecorded and the
            // property stays null.
            if (this.InteractionInfo != null) {
                this.InteractionInfo.AddInfoComponent(new PlayerInfo(player));
            }
        }
    }
}
