/*
 * Event marking that an electrifier stopped, holding that IElectrifier in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ElectrifierStopEvent : IEvent {
        public readonly IElectrifier Electrifier;

        public ElectrifierStopEvent (IElectrifier electrifier) {
            Electrifier = electrifier;
        }
    }
}
