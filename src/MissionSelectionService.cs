using Sticky.Utils.GameService;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Holds the mission the player has chosen to play.
	/// </summary>
	public class MissionSelectionService : IMissionSelector, IService
	{
		public IMissionData CurrentMission { get; private set; }

		public void SetCurrentMission(IMissionData mission)
		{
			CurrentMission = mission;
		}
	}
}
