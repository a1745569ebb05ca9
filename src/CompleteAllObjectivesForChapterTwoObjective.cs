/*
 * Points the inherited complete-all-objectives check at the Afghanistan chapter by overriding
 * MissionChapter.
 */
using Sticky.Utils.Objectives;
namespace Game
{
	public class CompleteAllObjectivesForChapterTwoObjective : CompleteAllObjectivesForChapterBaseObjective
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.Afghanistan; }
		}

	}
}
