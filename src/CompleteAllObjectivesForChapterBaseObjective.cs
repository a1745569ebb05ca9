using Sticky.Utils.Objectives;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Objective completed by completing every objective of a chapter; subclasses name the chapter.
	/// </summary>
	public abstract class CompleteAllObjectivesForChapterBaseObjective : Objective
	{
		public abstract MissionChapter MissionChapter { get; }

		protected override void StartTracking()
		{
			eventChannel.Subscribe<VictoryEvent>(OnVictory);
		}

		protected override void StopTracking()
		{
			eventChannel.Unsubscribe<VictoryEvent>(OnVictory);
		}

		/// <summary>
		/// Counts the chapter's awarded objectives, so the chapter's own objectives are awarded by
		/// earlier wins.
		/// </summary>
		private void OnVictory(VictoryEvent evt)
		{
			Completed |= GlobalServiceLocator.Instance.Get<MissionUnlockedService>().GetObjectiveProgression(MissionChapter).Completed;
		}
	}
}
