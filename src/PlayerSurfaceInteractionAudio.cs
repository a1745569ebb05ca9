/*
 * Serializable tables mapping surface types to audio assets. They serve the player directly or,
 * through EventSurfaceInteractionAudio, each interactor type, which is limited to IPushable or
 * IPullable implementers.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Audio;
using UnityEngine;

namespace Game
{
  [Serializable]
  public class SurfaceAudio
  {
    public SurfaceIdentifiers SurfaceType;
    public AudioAsset AudioAsset;
  }
  
  [Serializable]
  public class PlayerSurfaceInteractionAudio
  {
    public SurfaceAudio[] SurfaceAudios;
  }

  [Serializable]
  public class EventSurfaceInteractionAudio
  {
    public ObjectSurfaceInteractionAudio[] ObjectSurfaceInteractionAudio;
  }

  [Serializable]
  public class ObjectSurfaceInteractionAudio
  {
    [MultiTypeDropdown(typeof(IPushable), typeof(IPullable))]
    public string Interactor;

    public SurfaceAudio[] SurfaceAudios;
  }
}
