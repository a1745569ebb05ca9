/*
 * Base for audio implementations that play one-shot sounds and keyed loops. Playback is 3D at a
 * component's world position when the context is a Component, and 2D otherwise. Init fetches the
 * GlobalEvents service and creates the loop table before calling the base Init, so subclasses can
 * use both afterwards. StartLoop and StopLoop share the loops dictionary, keyed by loop context,
 * so each context holds at most one tracked loop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sticky.Utils;
using Sticky.Utils.Atlas;
using Sticky.Utils.Audio;
using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game
{
  public class GlobalEventsBaseAudioImpl : AudioImpl
  {
    protected GlobalEvents globalEvents;
    /// <summary>
    /// Maps each loop context to its running loop player; an entry exists only after StartLoop got
    /// a player and until StopLoop removes it.
    /// </summary>
    protected Dictionary<object, AudioPlayer> loops;

    public override bool ReadyForCleanup => false;

    public override void Init(ChanneledAudio channeledAudio, object context)
    {
      globalEvents = GlobalServiceLocator.Instance.Get<GlobalEvents>();
      loops = new Dictionary<object, AudioPlayer>();
      base.Init(channeledAudio, context);
    }

    /// <summary>
    /// Will play 2D audio.
    /// </summary>
    protected AudioPlayer TryPlay2D(AudioAsset audioAsset)
    {
      var player = channeledAudio.TryPlay(audioAsset);
      // A spatialBlend of 0 makes the Unity AudioSource fully 2D; a null player means nothing
      // started and is passed back to the caller.
      if (player != null)
        player.source.spatialBlend = 0f;
      return player;
    }

    /// <summary>
    /// Will play 3D audio.
    /// </summary>
    protected AudioPlayer TryPlay3D(AudioAsset audioAsset, Vector3 position)
    {
      var player = channeledAudio.TryPlay(audioAsset, position);
      // A spatialBlend of 1 makes the source fully 3D, so distance and direction from the listener
      // apply.
      if (player != null)
        player.source.spatialBlend = 1f;
      return player;
    }

    /// <summary>
    /// Will play the <paramref name="loopSet" /> audio for the given loop context.
    /// </summary>
    protected void StartLoop(LoopSet loopSet, object loopContext, float fadeInDuration = 0)
    {
      // A context that already loops is ignored, so repeated starts neither stack players nor
      // throw on a duplicate dictionary key.
      if (loops.ContainsKey(loopContext))
        return;

      // Read once, so the start sound and the loop sound share the same sampled position.
      var position = GetContextPosition(loopContext);

      // Play start audio.
      if (loopSet.StartAsset != null)
      {
        if (position != null)
          TryPlay3D(loopSet.StartAsset, (Vector3)position);
        else
          TryPlay2D(loopSet.StartAsset);
      }

      // Start looping audio.
      AudioPlayer player;
      if (position != null)
        player = TryPlay3D(loopSet.LoopAsset, (Vector3)position);
      else
        player = TryPlay2D(loopSet.LoopAsset);
      
      if (player != null)
      {
        player.SetVolume(0f);
        player.FadeVolume(1f, fadeInDuration);
        // A random start offset from 0 up to clip.samples minus one keeps several loops of the
        // same clip from sounding in step.
        player.source.timeSamples = UnityEngine.Random.Range(0, player.source.clip.samples);
        // Only a player that actually started is tracked; if playback returned null, no entry is
        // added and a later StartLoop for this context tries again.
        loops.Add(loopContext, player);
      }
    }

    /// <summary>
    /// Will stop the <paramref name="loopSet" /> audio for the given loop context and play its stop audio if it was looping.
    /// </summary>
    protected void StopLoop(LoopSet loopSet, object loopContext, float fadeOutDuration = 0)
    {
      if (loops.ContainsKey(loopContext))
      {
        loops[loopContext].FadeOutAndStop(fadeOutDuration);
        // Removing the entry right away lets StartLoop begin a new loop for this context while the
        // old player is still fading out.
        loops.Remove(loopContext);

        // Stop audio plays only when a loop was tracked, and it uses the context's position at
        // stop time.
        if (loopSet.StopAsset != null)
          TryPlay(loopSet.StopAsset, loopContext);
      }
    }

    protected Vector3? GetContextPosition(object context)
    {
      // The as cast gives null for any context that is not a Component, and Unity's == also treats
      // destroyed components as null, so both fall back to 2D.
      var component = context as Component;
      if (component == null)
        return null;
      return component.gameObject.transform.position;
    }
    
    protected new void TryPlay(AudioAsset audioAsset, object context)
    {
      var position = GetContextPosition(context);
      if (position != null)
        TryPlay3D(audioAsset, (Vector3) position);
      else
        TryPlay2D(audioAsset);
    }
    
  }
}
