/*
 * Event naming the IDeadlyLaser that started, in a readonly field.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class LaserStartEvent : IEvent {
        public readonly IDeadlyLaser Laser;
        public LaserStartEvent(IDeadlyLaser laser) { this.Laser = laser; }
    }
}
