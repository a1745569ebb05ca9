/*
 * Data-free flow event; its type alone signals waiting for input.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class WaitingForInputEvent : FlowEvent { }
}
