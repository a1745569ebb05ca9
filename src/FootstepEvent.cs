/*
 * Event for a footstep, carrying the InteractionInfo given to the constructor through a read-only
 * property.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class FootstepEvent : IInteractionEvent {
        private InteractionInfo interactionInfo;

        public InteractionInfo InteractionInfo { get { return interactionInfo; } }

        public FootstepEvent(InteractionInfo interactionInfo) {
            this.interactionInfo = interactionInfo;
        }
    }
}
