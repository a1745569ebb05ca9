/*
 * Plays the follower robot's sounds from global events: wake-up and sleep as one-shot clips, and
 * movement as a loop with the follower as context. Each handler ignores followers that are not a
 * FollowingRobot. Wake-up and sleep are placed at the follower's position when GetContextPosition
 * returns one, and fall back to 2D playback when it returns null.
 */
using Sticky.Utils.Audio;
using UnityEngine;

namespace Game
{
    public class RobotAudioImpl : GlobalEventsBaseAudioImpl
    {
        [SerializeField] private AudioAsset robotWakeUp;
        [SerializeField] private AudioAsset robotSleep;
        [SerializeField] private LoopSet robotMove;

        public override void Init(Sticky.Utils.Audio.ChanneledAudio channeledAudio, object context)
        {
            // Calls base.Init before subscribing the four follower handlers on globalEvents.
            base.Init(channeledAudio, context);
            globalEvents.Subscribe<FollowerWakeUpEvent>(OnFollowerWakeUpEvent);
            globalEvents.Subscribe<FollowerSleepEvent>(OnFollowerSleepEvent);
            globalEvents.Subscribe<FollowerMoveStartEvent>(OnFollowerMoveStatEvent);
            globalEvents.Subscribe<FollowerMoveStopEvent>(OnFollowerMoveStopEvent);
        }

        private void OnFollowerMoveStatEvent(FollowerMoveStartEvent evt)
        {
            // Start and stop share the same type check and context, so a robot's stop event
            // reaches the loop its start created.
            if (evt.FollowPlayer is FollowingRobot)
            {
                StartLoop(robotMove, evt.FollowPlayer);
            }
        }

        private void OnFollowerMoveStopEvent(FollowerMoveStopEvent evt)
        {
            if(evt.FollowPlayer is FollowingRobot)
            {
                StopLoop(robotMove, evt.FollowPlayer);
            }
        }

        private void OnFollowerWakeUpEvent(FollowerWakeUpEvent evt)
        {
            if (evt.FollowPlayer is FollowingRobot)
            {
                Vector3? position = GetContextPosition(evt.FollowPlayer);
                if (position != null)
                {
                    // The cast unwraps the nullable and is reached only when a position was found.
                    TryPlay3D(robotWakeUp, (Vector3)position);
                }
                else
                {
                    TryPlay2D(robotWakeUp);
                }
            }
        }

        private void OnFollowerSleepEvent(FollowerSleepEvent evt)
        {
            if (evt.FollowPlayer is FollowingRobot)
            {
                Vector3? position = GetContextPosition(evt.FollowPlayer);
                if (position != null)
                {
                    TryPlay3D(robotSleep, (Vector3)position);
                }
                else
                {
                    TryPlay2D(robotSleep);
                }
            }
        }
    }
}
