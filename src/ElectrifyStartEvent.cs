/*
 * Event marking that an IElectrifiable began being electrified, holding it in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ElectrifyStartEvent : IEvent {
        public readonly IElectrifiable Electrifiable;

        public ElectrifyStartEvent (IElectrifiable electrifiable ) {
            Electrifiable = electrifiable;
        }
    }
}
