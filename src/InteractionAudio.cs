/*
 * Inspector entry pairing an interaction event type and an interactor type, both stored as names,
 * with an audio asset.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Audio;
using UnityEngine;

namespace Game
{
  [Serializable]
  public class InteractionAudio
  {
    [TypeDropdown(typeof(IInteractionEvent))] public string Event;

    [TypeDropdown(typeof(PuzzleElement))] public string Interactor;

    public AudioAsset AudioAsset;
  }
}
