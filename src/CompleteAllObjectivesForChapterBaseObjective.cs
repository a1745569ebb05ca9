using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Objective completed by completing every objective of a chapter; subclasses name the chapter.
	/// </summary>
	public abstract class CompleteAllObjectivesForChapterBaseObjective : CompleteChapterBaseObjective
	{
		/// <summary>
		/// Counts the chapter's awarded objectives, so the chapter's own objectives are awarded by
		/// earlier wins.
		/// </summary>
		protected override bool ChapterDone()
		{
			return GlobalServiceLocator.Instance.Get<MissionUnlockedService>().GetObjectiveProgression(MissionChapter).Completed;
		}
	}
}
