/*
 * Counts item uses during a mission and, on victory, marks the objective complete if no item was
 * used. Each ItemUsedEvent adds one to CurrentValue. A checkpoint stores that count in
 * lastProgress. A retry restores the stored count when the player has checkpoints, and resets it
 * to zero otherwise. StartTracking and StopTracking add and remove the same four subscriptions as
 * a pair.
 */
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;
using System;
namespace Game
{
	public class ItemUsedEvent : IEvent {}

	public class DontUseItemObjective : Objective
	{
		private float lastProgress;

		protected override void StartTracking()
		{
			eventChannel.Subscribe<ItemUsedEvent>(OnItemUsed);
			eventChannel.Subscribe<VictoryEvent>(OnVictory);
			eventChannel.Subscribe<RetryEvent>(OnRetryEvent);
			eventChannel.Subscribe<CheckpointActivatedEvent>(OnCheckpointReached);

		}

		protected override void StopTracking()
		{
			eventChannel.Unsubscribe<ItemUsedEvent>(OnItemUsed);
			eventChannel.Unsubscribe<VictoryEvent>(OnVictory);
			eventChannel.Unsubscribe<RetryEvent>(OnRetryEvent);
			eventChannel.Unsubscribe<CheckpointActivatedEvent>(OnCheckpointReached);
		}

		private void OnCheckpointReached(CheckpointActivatedEvent evt)
		{
			lastProgress = CurrentValue;
		}

		private void OnRetryEvent(RetryEvent evt)
		{
			var player = GlobalServiceLocator.Instance.Get<Player>();
			if (player != null && player.Checkpoints.Count > 0)
			{
				CurrentValue = lastProgress;
			}
			else
			{
				CurrentValue = 0;
			}
		}
		private void OnVictory(VictoryEvent evt)
		{
			// Completed is OR-ed, so an earlier completion is never cleared. For example, a
			// CurrentValue of 0 sets it to true, and a CurrentValue of 1 leaves it unchanged.
			Completed |= CurrentValue < 1.0f;
		}

		private void OnItemUsed(ItemUsedEvent evt)
		{
			CurrentValue += 1f;
		}
	}

}
