namespace Game {
    using Sticky.Utils.Events;

    /// <summary>
    /// Message naming the follower that woke up.
    /// </summary>
    public class FollowerWakeUpEvent : IEvent {
        public readonly IFollowPlayer FollowPlayer;
        public FollowerWakeUpEvent(IFollowPlayer followPlayer) { FollowPlayer = followPlayer; }
    }
}
