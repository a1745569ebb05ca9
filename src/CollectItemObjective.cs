/*
 * Tracks an objective that counts collected items, adding one to CurrentValue per
 * ItemCollectedEvent. A checkpoint snapshots the count and a retry restores it, so items picked up
 * after the last checkpoint are discarded. Victory marks the objective completed only when
 * Progress has reached 1.
 */
using Sticky.Utils.Objectives;

namespace Game
{
  public class CollectItemObjective : Objective
  {
    /// <summary>
    /// Count saved at the last checkpoint; it stays zero until one is reached, so a retry before
    /// any checkpoint resets the count to zero.
    /// </summary>
    private float lastProgress;

    protected override void StartTracking()
    {
      eventChannel.Subscribe<ItemCollectedEvent>(OnCollectedItem);
      eventChannel.Subscribe<VictoryEvent>(OnVictory);
      eventChannel.Subscribe<Sticky.Utils.RetryEvent>(OnRetry);
      eventChannel.Subscribe<CheckpointActivatedEvent>(OnCheckpointReached);
    }

    protected override void StopTracking()
    {
      eventChannel.Unsubscribe<ItemCollectedEvent>(OnCollectedItem);
      eventChannel.Unsubscribe<VictoryEvent>(OnVictory);
      eventChannel.Unsubscribe<Sticky.Utils.RetryEvent>(OnRetry);
      eventChannel.Unsubscribe<CheckpointActivatedEvent>(OnCheckpointReached);
    }

    private void OnRetry(Sticky.Utils.RetryEvent evt)
    {
      CurrentValue = lastProgress;
    }

    private void OnVictory(VictoryEvent evt)
    {
      // The OR keeps an earlier completion, so a later victory with lower progress cannot clear
      // it.
      Completed |= Progress >= 1f;
    }

    private void OnCollectedItem(ItemCollectedEvent evt)
    {
      CurrentValue += 1f;
    }

    private void OnCheckpointReached(CheckpointActivatedEvent evt)
    {
      lastProgress = CurrentValue;
    }
  }
}
