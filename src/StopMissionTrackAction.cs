/*
 * Node action that stops mission audio tracks when activated, stopping music, ambience or both
 * according to two inspector flags that default to on. The work is done by a MissionTrackManager
 * built from the injected services, so InjectDependencies must run before OnActivate.
 */
using System;
using Sticky.Utils.Audio;
using Sticky.Utils.NodeCore;
using UnityEngine;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
    public class StopMissionTrackAction : Action
    {
        private MissionTrackManager missionTrackManager;

        [SerializeField] private bool stopMusic = true;
        [SerializeField] private bool stopAmbience = true;

        public void InjectDependencies(AudioService audioService, MissionSelectionService missionSelectionService)
        {
            // Each call builds a new manager and replaces any earlier one.
            missionTrackManager = new MissionTrackManager(missionSelectionService, audioService);
        }

        public override void OnActivate()
        {
            base.OnActivate();
            missionTrackManager.StopMissionTracks(stopMusic, stopAmbience);
        }
    }
}
