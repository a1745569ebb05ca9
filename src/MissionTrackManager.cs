/*
 * Starts and stops the music and ambience tracks of the currently selected mission. The
 * constructor fetches two AudioTrackImpl instances from the AudioService, one per channel. Playing
 * and stopping both use the mission's single AssetsFadeDuration.
 */
using Sticky.Utils.Audio;

namespace Game
{
  public class MissionTrackManager
  {

    protected AudioTrackImpl musicAudioTrackImpl;
    protected AudioTrackImpl ambienceTrackAudioImpl;

    private MissionSelectionService missionSelectionService;

    public MissionTrackManager(MissionSelectionService missionSelectionService, AudioService audioService)
    {
      this.missionSelectionService = missionSelectionService;
      musicAudioTrackImpl = audioService.GetOrCreate("AudioTrackImpl", "Music") as AudioTrackImpl;
      // The as cast leaves a field null if the returned implementation is not an AudioTrackImpl.
      ambienceTrackAudioImpl = audioService.GetOrCreate("AudioTrackImpl", "Ambience") as AudioTrackImpl;
    }

    /// <summary>
    /// Returns the current mission data.
    /// </summary>
    private MissionDatabase.MissionData MissionData => missionSelectionService.CurrentMission as MissionDatabase.MissionData;

    /// <summary>
    /// Will play mission tracks.
    /// </summary>
    public void PlayMissionTracks(bool playMusic, bool playAmbience)
    {
      var data = MissionData;
      // Without mission data nothing plays, and both flags are ignored.
      if (data == null)
      {
        return;
      }

      if (playMusic)
        musicAudioTrackImpl.Play(data.Music, data.AssetsFadeDuration);
      if (playAmbience)
        ambienceTrackAudioImpl.Play(data.Ambience, data.AssetsFadeDuration);
    }

    /// <summary>
    /// Will stop the selected mission tracks.
    /// </summary>
    public void StopMissionTracks(bool stopMusic, bool stopAmbience)
    {
      var data = MissionData;
      // The same check as in PlayMissionTracks, since the stop fade duration also comes from the
      // mission data.
      if (data == null)
      {
        return;
      }

      if (stopMusic)
        musicAudioTrackImpl.FadeOutAndStopCurrentTrack(data.AssetsFadeDuration);
      if (stopAmbience)
        ambienceTrackAudioImpl.FadeOutAndStopCurrentTrack(data.AssetsFadeDuration);
    }
  }
}
