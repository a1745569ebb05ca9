/*
 * Event naming the IFlammable whose flames stopped, in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class FlamesStopEvent : IEvent {
        public readonly IFlammable Flammable;
        public FlamesStopEvent(IFlammable flammable) { Flammable = flammable; }
    }
}
