namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message with no data that signals the level was won.
    /// </summary>
    public class WinEvent : IEvent {
    }
}
