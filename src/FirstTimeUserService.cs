using Sticky.Utils.Data;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Tells whether this run is the player's first, and whether the cutscene was seen in an
	/// earlier run. Both answers are read once at construction and stay fixed for the run; the
	/// save data is updated at once, so the next run finds a returning user who saw the cutscene.
	/// </summary>
	public class FirstTimeUserService : IService
	{
		private const string SAVE_DATA_KEY = "FirstTimeUserData";
		private const string FIRST_TIME_USER_KEY = "F";
		private const string SEEN_CUTSCENE_KEY = "C";

		public bool IsFirstTimeUser { get; private set; }
		public bool HasSeenCutscene { get; private set; }

		public FirstTimeUserService(LocalDataManager localDataManager)
		{
			DataPacket saveData = localDataManager.GetDataPacket(SAVE_DATA_KEY, true);
			IsFirstTimeUser = saveData.GetInt(FIRST_TIME_USER_KEY, 1) == 1;
			HasSeenCutscene = saveData.GetInt(SEEN_CUTSCENE_KEY, 0) == 1;
			saveData.Set(FIRST_TIME_USER_KEY, 0);
			saveData.Set(SEEN_CUTSCENE_KEY, 1);
			localDataManager.Save(saveData);
		}
	}
}
