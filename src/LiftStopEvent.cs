namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message naming the puzzle element whose lift stopped.
    /// </summary>
    public class LiftStopEvent : IEvent {
        public readonly PuzzleElement PuzzleElement;
        public LiftStopEvent(PuzzleElement puzzleElement) { this.PuzzleElement = puzzleElement; }
    }
}
