using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Fills screen elements with mission information.
	/// </summary>
	public static class UIInformationHelper
	{
		public static void SetAreaName(MissionDatabase missionDatabase, MissionDatabase.MissionData mission, Text areaNameText)
		{
			throw new System.NotImplementedException();
		}

		public static void SetObjectives(MissionObjectiveService missionObjectiveService, ObjectiveDescriptionTable objectiveDescriptionTable, RectTransform objectiveRoot)
		{
			throw new System.NotImplementedException();
		}
	}
}
