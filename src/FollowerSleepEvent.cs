namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message naming the follower that went to sleep.
    /// </summary>
    public class FollowerSleepEvent : IEvent {
        public readonly IFollowPlayer FollowPlayer;
        public FollowerSleepEvent(IFollowPlayer followPlayer) { FollowPlayer = followPlayer; }
    }
}
