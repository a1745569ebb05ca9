/*
 * Makes the inherited chapter-completion objective target the Dubai chapter.
 */
namespace Game
{
	public class CompleteFirstChapterObjective : CompleteChapterBaseObjective 
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.Dubai; }
		}
	}
}
