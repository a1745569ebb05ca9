/*
 * Event naming the IFollowPlayer that began moving, kept in a readonly field set at construction.
 */
namespace Game {
    using Sticky.Utils.Events;

    public class FollowerMoveStartEvent : IEvent {
        public readonly IFollowPlayer FollowPlayer;
        public FollowerMoveStartEvent(IFollowPlayer followPlayer) { FollowPlayer = followPlayer; }
    }
}
