/*
 * Points the inherited complete-all-objectives check at the ISS chapter by overriding
 * MissionChapter.
 */
using Sticky.Utils.Objectives;
namespace Game
{
	public class CompleteAllObjectivesForChapterFourObjective : CompleteAllObjectivesForChapterBaseObjective
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.ISS; }
		}
	}
}
