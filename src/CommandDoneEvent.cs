/*
 * Flow event with no data; its type alone signals a finished command.
 */
namespace Game {
    using Sticky.Utils.Flow;

    public class CommandDoneEvent : FlowEvent { }
}
