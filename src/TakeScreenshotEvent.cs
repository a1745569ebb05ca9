/*
 * Data-free event; its type alone requests a screenshot from listeners.
 */
namespace Game {
    using Sticky.Utils.Events;
    using UnityEngine;

    public class TakeScreenshotEvent : IEvent {
        public TakeScreenshotEvent() {
        }
    }
}
