/*
 * Acts as a service that maps objective types to their ObjectiveDescription entries and answers
 * icon and description lookups. Each getter finds the first entry whose TypeName equals the
 * objective's full type name and returns null if none matches. Otherwise it returns the prefab, or
 * forwards the chapter to that entry's override-aware getter.
 */
using Sticky.Utils;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;
using Sticky.Utils.Services.Internal;
using UnityEngine;
namespace Game
{
	public class ObjectiveDescriptionTable : ScriptableObject, IService
	{
		[SerializeField]
		private ObjectiveDescription[] objectiveSettings;

		public GameObject GetIconPrefab(Objective o)
		{
			var settings = GetObjectiveSettings(o);
			if (settings == null)
				return null;
			return settings.IconPrefab;
		}
		public GameObject GetIconWithTextPrefab(Objective o)
		{
			var settings = GetObjectiveSettings(o);
			if (settings == null)
				return null;
			return settings.IconWithTextPrefab;
		}

		/// <summary>
		/// The Objective overloads use the runtime type's FullName, so each subclass needs its own
		/// entry; an entry for a base type does not match.
		/// </summary>
		public Sprite GetHUDIcon(Objective o, MissionChapter chapter)
		{
			return GetHUDIcon(o.GetType().FullName, chapter);
		}
		public Sprite GetHUDIcon(string objectiveName, MissionChapter chapter)
		{
			var settings = GetObjectiveSettings(objectiveName);
			if (settings == null)
				return null;
			return settings.GetHUDIcon(chapter);
		}

		public string GetHUDDescription(Objective o, MissionChapter chapter)
		{
			return GetHUDDescription(o.GetType().FullName, chapter);
		}
		public string GetHUDDescription(string objectiveName, MissionChapter chapter)
		{
			var settings = GetObjectiveSettings(objectiveName);
			if (settings == null)
				return null;
			return settings.GetHUDDescription(chapter);

		}
        
        public string GetFullDescription(Objective o, MissionChapter chapter)
        {
            return GetFullDescription(o.GetType().FullName, chapter);
        }
        public string GetFullDescription(string objectiveName, MissionChapter chapter)
        {
            var settings = GetObjectiveSettings(objectiveName);
            if (settings == null)
                return null;
            return settings.GetFullDescription(chapter);
        }
        
		/// <summary>
		/// A linear scan that calls the TypeName getter, and so LoadType, on every comparison. With
		/// duplicate entries, the first one wins.
		/// </summary>
		private ObjectiveDescription GetObjectiveSettings(string objectiveName)
		{
			for (int i = 0; i < objectiveSettings.Length; ++i)
			{
				var objective = objectiveSettings[i];
				if (objective.TypeName == objectiveName)
				{
					return objective;
				}
			}

			return null;
		}

		private ObjectiveDescription GetObjectiveSettings(Objective o)
		{
			return GetObjectiveSettings(o.GetType().FullName);
		}

		public enum ObjectiveTileType
		{
			IconWithText,
			HUD
		}
	}
}
