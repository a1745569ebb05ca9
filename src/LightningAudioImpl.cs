/*
 * Plays a distant thunder sound at a random delay after an animation event named DistantLightning,
 * with a random cooldown between triggers. Init subscribes to GlobalEvents and to Unity's
 * sceneLoaded, and OnCleanup removes both handlers. Each trigger that arrives after the cooldown
 * has expired starts a coroutine under this object's context. A scene load stops every coroutine
 * in that context, which drops any thunder still waiting.
 */
using System.Collections;
using Sticky.Utils;
using Sticky.Utils.Atlas;
using Sticky.Utils.Audio;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
  public class LightningAudioImpl : AudioImpl
  {
    [SerializeField]
    private AudioAsset distantThunderAsset;

    [SerializeField]
    [MinMaxRange(0, 10)]
    private MinMaxRange minMaxCooldown;

    /// <summary>
    /// Seconds to wait before the thunder plays, since the value is passed to WaitForSeconds; the
    /// inspector limits it to 0 to 10.
    /// </summary>
    [SerializeField]
    [MinMaxRange(0, 10)]
    private MinMaxRange minMaxThunderDelay;

    private GlobalEvents globalEvents;
    private CoroutineService coroutineService;
    private Timer thunderCooldownTimer;

    public override bool ReadyForCleanup => false;

    public override void Init(ChanneledAudio channeledAudio, object context)
    {
      base.Init(channeledAudio, context);
      globalEvents = GlobalServiceLocator.Instance.Get<GlobalEvents>();
      coroutineService = GlobalServiceLocator.Instance.Get<CoroutineService>();

      globalEvents.Subscribe<AnimationEventWrapper>(OnAnimationEvent);
      UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
    }

    public override void OnCleanup()
    {
      base.OnCleanup();
      globalEvents.Unsubscribe<AnimationEventWrapper>(OnAnimationEvent);
      UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    private void OnAnimationEvent(AnimationEventWrapper e)
    {
      // Only this exact string triggers thunder; all other animation events are ignored.
      if (e.stringParameter == "DistantLightning")
      {
        HandleDistantThunder();
      }
    }

    private void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode loadSceneMode)
    {
      // Ensure no thunder plays over scene transitions.
      coroutineService.StopContext(this);
    }

    private void HandleDistantThunder()
    {
      // The timer is first assigned inside DelayedLightning; until then it is a default Timer,
      // which has expired, so the first call plays.
      if (thunderCooldownTimer.expired)
      {
        coroutineService.StartCoroutine(DelayedLightning(), this, string.Empty);
      }
    }

    private IEnumerator DelayedLightning()
    {
      // The cooldown starts when the coroutine starts, not when the thunder plays, so the delay
      // counts toward it.
      thunderCooldownTimer = new Timer(Random.Range(minMaxCooldown.Min, minMaxCooldown.Max));
      yield return new WaitForSeconds(Random.Range(minMaxThunderDelay.Min, minMaxThunderDelay.Max));
      // If a scene loads during the wait, StopContext ends the coroutine before this line runs.
      channeledAudio.TryPlay(distantThunderAsset);
    }
  }
}
