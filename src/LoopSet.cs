using System;
using Sticky.Utils.Audio;
using UnityEngine;

namespace Game
{
  /// <summary>
  /// Container for a set of audio assets that handle a looping sound network.
  /// </summary>
  [Serializable]
  public class LoopSet
  {
    [SerializeField]
    public AudioAsset StartAsset;

    [SerializeField]
    public AudioAsset LoopAsset;

    [SerializeField]
    public AudioAsset StopAsset;
  }
}
