/*
 * Event naming the turning IConveyor in a readonly field set at construction.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class ConveyorTurnEvent : IEvent {
        public readonly IConveyor Conveyor;

        public ConveyorTurnEvent(IConveyor conveyor) {
            this.Conveyor = conveyor;
        }
    }
}
