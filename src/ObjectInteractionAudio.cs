/*
 * Serializable inspector entries that map audio assets to interaction events, to impacts on a
 * surface type, or to events alone. Interactor and impactor names are limited to types
 * implementing IPushable or IPullable.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Audio;
using UnityEngine;

namespace Game
{
  [Serializable]
  public class ObjectInteractionAudio
  {
    [TypeDropdown(typeof(IInteractionEvent))]
    public string Event;

    [MultiTypeDropdown(typeof(IPushable), typeof(IPullable))]
    public string Interactor;

    public AudioAsset AudioAsset;
  }
  
  [Serializable]
  public class ObjectImpactAudio
  {
    public SurfaceIdentifiers SurfaceType;

    [MultiTypeDropdown(typeof(IPushable), typeof(IPullable))]
    public string Impactor;

    public AudioAsset AudioAsset;
  }

  [Serializable]
  public class GeneralEventAudio
  {
    [TypeDropdown(typeof(IInteractionEvent))]
    public string Event;

    public AudioAsset AudioAsset;
  }
}
