/*
 * Event carrying the Transform at a laser's end point when a laser impact starts.
 */
namespace Game {
    using Sticky.Utils.Events;
    using UnityEngine;

    public class LaserImpactStartEvent : IEvent {
        public readonly Transform LaserEndPoint;
        public LaserImpactStartEvent(Transform laserEndPoint) { LaserEndPoint = laserEndPoint; }
    }
}
