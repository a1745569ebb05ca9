/*
 * Event carrying the Lightning instance in a readonly field set at construction.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LightningEvent : IEvent {
        public readonly Lightning Lightning;
        public LightningEvent(Lightning lightning) { this.Lightning = lightning; }
    }
}
