/*
 * Event naming the PuzzleElement whose lift started, kept in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;
    using UnityEngine;

    public class LiftStartEvent : IEvent {
        public readonly PuzzleElement PuzzleElement;
        public LiftStartEvent(PuzzleElement puzzleElement) { this.PuzzleElement = puzzleElement; }
    }
}
