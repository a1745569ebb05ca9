/*
 * Restarts the current mission in place. Replay marks a replay, saves the checkpoints and pushes a
 * quick-load popup flow, then stops the active mission and reloads the selected one. A coroutine
 * waits for loading to finish, closes the popup after a short delay, moves the start location to
 * the last saved checkpoint, activates the loaded mission and puts the checkpoints back. Start and
 * Stop both clear the checkpoints and the replay flag, so IsReplay stays true only from a Replay
 * until the service next starts or stops.
 */
using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.GameService;
using Sticky.Utils.NodeCore;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
    public class ReplayService : IScopedService
    {
        public bool IsReplay { get; private set; }
        /// <summary>
        /// Reads as finished (1) when there is no loader; ClosePopupWhenDone polls this value.
        /// </summary>
        public float Progress { get { return missionLoader != null ? missionLoader.Progress : 1f; } }

        private readonly Player player;
        private readonly GlobalEvents globalEvents;
        private readonly IStateMachineData quickLoadFlow;
        private readonly FlowLayerService flowLayerService;
        private readonly CoroutineService coroutines;
        private readonly IMissionLoader missionLoader;
        private readonly IMissionActivator missionActivator;
        private readonly IMissionSelector missionSelector;
        /// <summary>
        /// A snapshot taken by Replay and read back by ClosePopupWhenDone once loading has ended.
        /// </summary>
        private List<Player.CheckpointData> restartCheckpoints;

        public ReplayService(Player player, GlobalEvents globalEvents, IStateMachineData quickLoadFlow, FlowLayerService flowLayerService, CoroutineService coroutines, IMissionLoader missionLoader, IMissionActivator missionActivator, IMissionSelector missionSelector)
        {
            this.player = player;
            this.globalEvents = globalEvents;
            this.quickLoadFlow = quickLoadFlow;
            this.flowLayerService = flowLayerService;
            this.missionActivator = missionActivator;
            this.missionLoader = missionLoader;
            this.missionSelector = missionSelector;
            this.coroutines = coroutines;
        }

        public void Start()
        {
            player.ResetCheckpoint();
            IsReplay = false;
        }

        public void Stop()
        {
            player.ResetCheckpoint();
            IsReplay = false;
        }

        public void Replay()
        {
            IsReplay = true;

            globalEvents.Invoke(new RetryEvent());
            // The teardown below clears the checkpoints; the retry keeps them and starts on the last one.
            restartCheckpoints = new List<Player.CheckpointData>(player.Checkpoints);

            // The pushed layer is handed to the coroutine, which deactivates it after loading.
            var layer = flowLayerService.Stack.Activator.PushStateMachine(quickLoadFlow, false, true);
            missionActivator.StopActiveMission();
            missionLoader.CleanUp();
            missionLoader.Load(missionSelector.CurrentMission);
            // Loading goes on over later frames; the coroutine completes the retry.
            coroutines.StartCoroutine(ClosePopupWhenDone(layer), this, string.Empty);
        }

        System.Collections.IEnumerator ClosePopupWhenDone(ILayerActivator layer)
        {
            // Yields one frame at a time until the loader reports progress 1.
            while (Progress < 1f)
            {
                yield return null;
            }
            // Keeps the popup up for another 0.2 s; WaitForSeconds follows Time.timeScale.
            yield return new WaitForSeconds(0.2f);
            layer.Deactivate();
            // With no saved checkpoint, the start location keeps its scene position.
            if (restartCheckpoints.Count > 0)
            {
                // The activation places the player on the surface nearest its start location.
                Object.FindObjectOfType<PlayerStartLocation>().transform.position = restartCheckpoints[restartCheckpoints.Count - 1].Position;
            }
            // Activation comes after the start location is moved, so the player appears at the
            // checkpoint.
            missionActivator.ActivateMission(missionLoader.LoadedMission, true);
            // Kept, so that none is taken again and a death after this retry is retried on the last one.
            player.Checkpoints.AddRange(restartCheckpoints);
        }
    }
}
