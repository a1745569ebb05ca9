/*
 * Event naming the ILeakable that started leaking; its property is settable only inside the class.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LeakableStartLeakingEvent : IEvent {
        public ILeakable Leaker { get; private set; }

        public LeakableStartLeakingEvent (ILeakable leaker) {
            Leaker = leaker;
        }
    }
}
