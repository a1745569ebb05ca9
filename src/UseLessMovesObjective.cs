/*
 * Counts player moves against a move budget held in TargetValue; each PerformCommandEvent adds
 * one. On victory, it marks the objective complete if the count fits the budget. A checkpoint
 * stores the count, and a retry restores it when the player has checkpoints, or resets it to zero
 * otherwise. StartTracking zeroes both the count and the stored value, so each tracking session
 * starts fresh.
 */
using Sticky.Utils;
using Sticky.Utils.Objectives;
using UnityEngine;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
namespace Game
{
	
    public class UseLessMovesObjective : Objective
    {
	    private float lastProgress;

	    public float LastProgress
	    {
		    get { return lastProgress; }
	    }
        public int TotalStepsAllowed { get { return Mathf.RoundToInt(TargetValue); } }
        /// <summary>
        /// Clamped at zero, so going over budget shows 0 remaining. For example, target 10 and
        /// current 12 gives RoundToInt(-2) = -2, which becomes 0.
        /// </summary>
        public int TotalStepsRemaining { get { return Mathf.Max(Mathf.RoundToInt(TargetValue - CurrentValue),0); } } 

        protected override void StartTracking()
        {
            eventChannel.Subscribe<PerformCommandEvent>(OnPlayerMoved);
            eventChannel.Subscribe<VictoryEvent>(OnVictory);
            eventChannel.Subscribe<RetryEvent>(OnRetry);
            eventChannel.Subscribe<CheckpointActivatedEvent>(OnCheckpointReached);
            CurrentValue = lastProgress = 0f;
        }

        protected override void StopTracking()
        {
            eventChannel.Unsubscribe<PerformCommandEvent>(OnPlayerMoved);
            eventChannel.Unsubscribe<VictoryEvent>(OnVictory);
            eventChannel.Unsubscribe<RetryEvent>(OnRetry);
            eventChannel.Unsubscribe<CheckpointActivatedEvent>(OnCheckpointReached);
        }

        private void OnRetry(RetryEvent evt)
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

	    private void OnCheckpointReached(CheckpointActivatedEvent evt)
	    {
		    lastProgress = CurrentValue;
	    }

        private void OnVictory(VictoryEvent evt)
        {
			// One is subtracted before comparing, so the count may go one over the budget and
			// still pass. For example, target 10 with 11 moves gives 10 <= 10, which is true. The
			// OR keeps any earlier completion.
			Completed |= Mathf.RoundToInt(CurrentValue - 1f) <= Mathf.RoundToInt(TargetValue);
        }

        private void OnPlayerMoved(PerformCommandEvent theEvent)
        {
            CurrentValue += 1f;
        }
    }
    
}
