/*
 * Data-free event; its type alone signals an electrocution to listeners.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ElectrocutionEvent : IEvent { }
}
