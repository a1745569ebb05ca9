/*
 * Node action that plays the current mission's music and ambience on activation, each toggled by a
 * serialized flag that defaults to true. InjectDependencies builds the MissionTrackManager and
 * must run before OnActivate.
 */
using Sticky.Utils.Audio;
using Sticky.Utils.NodeCore;
using UnityEngine;

namespace Game
{
  public class PlayMissionTrackAction : Action
  {
    private MissionTrackManager missionTrackManager;

    [SerializeField]
    private bool playMusic = true;

    [SerializeField]
    private bool playAmbience = true;

    public void InjectDependencies(AudioService audioService, MissionSelectionService missionSelectionService)
    {
      missionTrackManager = new MissionTrackManager(missionSelectionService, audioService);
    }

    public override void OnActivate()
    {
      base.OnActivate();
      missionTrackManager.PlayMissionTracks(playMusic, playAmbience);
    }
  }
}
