/*
 * Event naming the PuzzleElement of a pressure plate that turned off, in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;
    using UnityEngine;

    public class PressurePlateOffEvent : IEvent {
        public readonly PuzzleElement PressurePlate;
        public PressurePlateOffEvent(PuzzleElement pressurePlate) { this.PressurePlate = pressurePlate; }
    }
}
