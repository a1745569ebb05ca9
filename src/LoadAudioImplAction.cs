/*
 * Node action that, on activation, loads each listed audio implementation resource by GUID and
 * asks the AudioService to get or create one by that asset's name. InjectDependencies must run
 * before OnActivate.
 */
using Sticky.Utils.Atlas;
using Sticky.Utils.Audio;
using Sticky.Utils.NodeCore;

namespace Game
{
  public class LoadAudioImplAction : Action
  {
    [UnityEngine.SerializeField]
    [GUIDResource(typeof(AudioImpl))]
    private System.Collections.Generic.List<string> audioImplementations;

    private AudioService audioService;

    public void InjectDependencies(AudioService audioService)
    {
      this.audioService = audioService;
    }

    public override void OnActivate()
    {
      base.OnActivate();
      for (var i = 0; i < audioImplementations.Count; i++)
      {
        audioService.GetOrCreate(audioImplementations[i].Load<AudioImpl>().name);
      }
    }
  }
}
