/*
 * Makes the inherited chapter-completion objective target the ISS chapter.
 */
namespace Game
{
	public class CompleteFourthChapterObjective : CompleteChapterBaseObjective
	{
		public override MissionChapter MissionChapter 
		{ 
			get { return MissionChapter.ISS; }
		}
	}
}
