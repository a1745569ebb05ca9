using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// A level button for each mission of the database; a press selects the mission and plays it
	/// when it can be played.
	/// </summary>
	public class ChapterSelectController : MonoBehaviour
	{
		[SerializeField]
		private LevelButton levelButtonPrefab;

		private IEventDispatcher communicationChannel;
		private MissionSelectionService missionSelectionService;
		private MissionUnlockedService missionUnlockedService;

		public void InjectDependencies(IEventDispatcher communicationChannel, MissionDatabase missionDatabase, MissionSelectionService missionSelectionService, MissionUnlockedService missionUnlockedService)
		{
			this.communicationChannel = communicationChannel;
			this.missionSelectionService = missionSelectionService;
			this.missionUnlockedService = missionUnlockedService;

			int row = 0;
			foreach (MissionDatabase.MissionData mission in missionDatabase.GetMissions())
			{
				LevelButton button = Instantiate(levelButtonPrefab, transform);
				// A column down the screen, in the database's order.
				button.transform.position = new Vector3(540, 1600 - 160 * row++, 0);
				button.Initialize(mission.Chapter.ToString(), mission);
				button.LevelSelectionButtonPressed += OnLevelSelectionButtonPressed;
			}
		}

		private void OnLevelSelectionButtonPressed(IMissionData mission)
		{
			if (missionUnlockedService.CanMissionBePlayed((MissionDatabase.MissionData)mission))
			{
				missionSelectionService.SetCurrentMission(mission);
				communicationChannel.Invoke(new PlayEvent());
			}
		}
	}
}
