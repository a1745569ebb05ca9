/*
 * Event naming the IFlammable whose flames started, in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class FlamesStartEvent : IEvent {
        public readonly IFlammable Flammable;
        public FlamesStartEvent(IFlammable flammable) { Flammable = flammable; }
    }
}
