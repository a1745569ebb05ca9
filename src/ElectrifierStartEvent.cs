/*
 * Event marking that an electrifier started, holding that IElectrifier in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ElectrifierStartEvent : IEvent {
        public readonly IElectrifier Electrifier;
        public ElectrifierStartEvent (IElectrifier electrifier ) {
            Electrifier = electrifier;
        }
    }
}
