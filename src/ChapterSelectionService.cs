using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Remembers the chapter the player is looking at.
	/// </summary>
	public class ChapterSelectionService : IService
	{
		public MissionChapter Chapter { get; set; }
	}
}
