/*
 * Event carrying the InteractionInfo for a surface break; the constructor stores it and the getter
 * returns it unchanged.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class BreakSurfaceEvent : IInteractionEvent {
        private InteractionInfo interactionInfo;

        public InteractionInfo InteractionInfo { get { return interactionInfo; } }

        public BreakSurfaceEvent(InteractionInfo interactionInfo) {
            this.interactionInfo = interactionInfo;
        }
    }
}
