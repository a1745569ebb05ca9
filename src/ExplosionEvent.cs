/*
 * Event naming the IExplodeable that exploded, stored in a readonly field at construction.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ExplosionEvent : IEvent {
        public readonly IExplodeable Explodeable;

        public ExplosionEvent (IExplodeable explodeable ) {
            Explodeable = explodeable;
        }
    }
}
