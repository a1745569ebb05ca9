using Sticky.Utils.Objectives;

namespace Game
{
	/// <summary>
	/// Completed by winning the mission; a completed one marks its mission as done.
	/// </summary>
	public class CompleteMissionObjective : Objective
	{
		public void SetCompleted()
		{
			Completed = true;
		}

		protected override void StartTracking()
		{
			eventChannel.Subscribe<VictoryEvent>(OnVictory);
		}

		protected override void StopTracking()
		{
			eventChannel.Unsubscribe<VictoryEvent>(OnVictory);
		}

		private void OnVictory(VictoryEvent evt)
		{
			Completed = true;
		}
	}
}
