/*
 * Climb event wrapping an InteractionInfo that is stored at construction and returned as-is by the
 * property.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ClimbEvent : IInteractionEvent {
        private InteractionInfo interactionInfo;

        public InteractionInfo InteractionInfo { get { return interactionInfo; } }

        public ClimbEvent(InteractionInfo interactionInfo) {
            this.interactionInfo = interactionInfo;
        }
    }
}
