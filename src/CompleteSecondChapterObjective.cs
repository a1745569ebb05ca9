/*
 * Makes the inherited chapter-completion objective target the Afghanistan chapter.
 */
namespace Game
{
	public class CompleteSecondChapterObjective : CompleteChapterBaseObjective
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.Afghanistan; }
		}
	}
}
