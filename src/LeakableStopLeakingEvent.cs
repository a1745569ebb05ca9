/*
 * Event naming the ILeakable that stopped leaking; its property is settable only inside the class.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LeakableStopLeakingEvent : IEvent {
        public ILeakable Leaker { get; private set; }

        public LeakableStopLeakingEvent (ILeakable leaker) {
            Leaker = leaker;
        }
    }
}
