namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message naming the follower that stopped moving.
    /// </summary>
    public class FollowerMoveStopEvent : IEvent {
        public readonly IFollowPlayer FollowPlayer;
        public FollowerMoveStopEvent(IFollowPlayer followPlayer) { FollowPlayer = followPlayer; }
    }
}
