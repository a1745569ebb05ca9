/*
 * Serializable tables of break sounds per surface, used either for the player directly or for an
 * object through a tool named by its collectible type.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Audio;
using UnityEngine;

namespace Game
{
  [Serializable]
  public class BreakableAudio
  {
    public SurfaceIdentifiers Surface;
    public AudioAsset AudioAsset;
  }
  
  [Serializable]
  public class PlayerBreakableInteractionAudio
  {
    public BreakableAudio[] BreakableAudios;
  }

  [Serializable]
  public class ObjectBreakableInteractionAudio
  {
    [TypeDropdown(typeof(ICollectible))]
    public string Tool;

    public BreakableAudio[] BreakableAudios;
  }
}
