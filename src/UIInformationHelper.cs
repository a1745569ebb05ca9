using I2.Loc;
using Sticky.Utils.Objectives;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Fills screen elements with mission information.
	/// </summary>
	public static class UIInformationHelper
	{
		private const string AREA_TERM_PREFIX = "Areas/";

		/// <summary>
		/// The chapter's area and the mission's number within the chapter, e.g. "Dubai 2".
		/// </summary>
		public static void SetAreaName(MissionDatabase missionDatabase, MissionDatabase.MissionData mission, Text areaNameText)
		{
			int number = missionDatabase.GetMissions(mission.Chapter).IndexOf(mission) + 1;
			areaNameText.text = LocalizationManager.GetTermTranslation(AREA_TERM_PREFIX + mission.Chapter) + " " + number;
		}

		/// <summary>
		/// One icon under the root for each objective of the selected mission that has an icon.
		/// </summary>
		public static void SetObjectives(MissionObjectiveService missionObjectiveService, ObjectiveDescriptionTable objectiveDescriptionTable, RectTransform objectiveRoot)
		{
			foreach (Objective objective in missionObjectiveService.CurrentCollection.CurrentObjectives)
			{
				GameObject iconPrefab = objectiveDescriptionTable.GetIconPrefab(objective);
				if (iconPrefab != null)
				{
					Object.Instantiate(iconPrefab, objectiveRoot);
				}
			}
		}
	}
}
