using Sticky.Utils.Objectives;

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
			throw new System.NotImplementedException();
		}

		protected override void StopTracking()
		{
			throw new System.NotImplementedException();
		}
	}
}
