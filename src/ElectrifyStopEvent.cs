/*
 * Event marking that an IElectrifiable stopped being electrified, holding it in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ElectrifyStopEvent : IEvent {
        public readonly IElectrifiable Electrifiable;

        public ElectrifyStopEvent (IElectrifiable electrifiable) {
            Electrifiable = electrifiable;
        }
    }
}
