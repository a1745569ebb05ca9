/*
 * Makes the inherited chapter-completion objective target the Orlando chapter.
 */
namespace Game
{
	public class CompleteThirdChapterObjective : CompleteChapterBaseObjective
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.Orlando; }
		}
	}
}
