namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message naming the pressure plate that turned on.
    /// </summary>
    public class PressurePlateOnEvent : IEvent {
        public readonly PuzzleElement PressurePlate;
        public PressurePlateOnEvent(PuzzleElement pressurePlate) { this.PressurePlate = pressurePlate; }
    }
}
