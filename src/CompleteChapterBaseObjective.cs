using Sticky.Utils.Objectives;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Objective completed by completing a chapter; subclasses name the chapter.
	/// </summary>
	public abstract class CompleteChapterBaseObjective : Objective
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

		private void OnVictory(VictoryEvent evt)
		{
			Completed |= ChapterDone();
		}

		protected virtual bool ChapterDone()
		{
			return GlobalServiceLocator.Instance.Get<MissionUnlockedService>().IsLastMissionCompletedForChapter(MissionChapter);
		}
	}
}
