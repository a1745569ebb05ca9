namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message naming the deadly laser that stopped.
    /// </summary>
    public class LaserStopEvent : IEvent {
        public readonly IDeadlyLaser Laser;
        public LaserStopEvent(IDeadlyLaser laser) { this.Laser = laser; }
    }
}
