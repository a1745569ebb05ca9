namespace Game {
    using Sticky.Utils.Events;
    using UnityEngine;

    /// <summary>
    /// Message carrying the transform at the end point of the laser whose impact stopped.
    /// </summary>
    public class LaserImpactStopEvent : IEvent {
        public readonly Transform LaserEndPoint;
        public LaserImpactStopEvent(Transform laserEndPoint) { LaserEndPoint = laserEndPoint; }
    }
}
