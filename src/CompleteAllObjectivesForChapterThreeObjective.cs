/*
 * Points the inherited complete-all-objectives check at the Orlando chapter by overriding
 * MissionChapter.
 */
using Sticky.Utils.Objectives;
namespace Game
{
	public class CompleteAllObjectivesForChapterThreeObjective : CompleteAllObjectivesForChapterBaseObjective
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.Orlando; }
		}
	}
}
