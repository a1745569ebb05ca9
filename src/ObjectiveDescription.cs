/*
 * Holds the display data a designer sets for one objective type. This covers icon prefabs, a
 * default HUD icon, HUD and full description keys, and per-chapter overrides. Each chapter getter
 * scans chapterOverrides in order and returns the value from the first entry whose chapter
 * matches. If no entry matches, it falls back to the default field.
 */
using System;
using Sticky.Utils;
using Sticky.Utils.Objectives;
using UnityEngine;
namespace Game
{
	/// <summary>
	/// One chapter's replacement icon and description keys. A matching entry's values are returned
	/// as they are, so an empty field here does not fall back to the default.
	/// </summary>
	[Serializable]
	public struct ChapterElements
	{
		[SerializeField] private MissionChapter chapter;
		[SerializeField] private Sprite icon;

		[SerializeField] private string descriptionKey;
		[SerializeField] private string fullDescriptionKey;

		public MissionChapter Chapter { get { return chapter; } }
		public Sprite Icon { get { return icon; } }
		public string DescriptionKey { get { return descriptionKey; } }
		public string FullDescriptionKey { get { return fullDescriptionKey; } }
	}

	[Serializable]
	public class ObjectiveDescription
	{
		[TypeDropdown(typeof(Objective), null)]
		[HeaderAttribute("Prefabs")]
		[SerializeField] private string typeName;
		[SerializeField] private string descriptionKey;

		[SerializeField] private GameObject iconPrefab;
		[SerializeField] private GameObject iconWithTextPrefab;

		[HeaderAttribute("Better Way")]
		[SerializeField] private Sprite HUDIcon;
		[SerializeField] private string HUDDescriptionKey;
		[SerializeField] private string fullDescriptionKey;

		[SerializeField] private ChapterElements[] chapterOverrides;
		/// <summary>
		/// Resolves the stored name through StringExtensions.LoadType and returns its FullName.
		/// ObjectiveDescriptionTable compares that value with Objective.GetType().FullName.
		/// </summary>
		public string TypeName { get { return StringExtensions.LoadType(typeName).FullName; } }
        
        public string DescriptionKey { get { return descriptionKey; } set { descriptionKey = value; } }
        public string FullDescriptionKey { get { return fullDescriptionKey; } set { fullDescriptionKey = value; } }
		public GameObject IconPrefab { get { return iconPrefab; } }
		public GameObject IconWithTextPrefab { get { return iconWithTextPrefab; } }

		public Sprite GetHUDIcon(MissionChapter chapter)
		{
			// If a chapter is listed twice, only its first entry is ever used.
			for (int i = 0; i < chapterOverrides.Length; ++i)
			{
				var overide = chapterOverrides[i];
				if (overide.Chapter == chapter)
					return overide.Icon;
			}
			return HUDIcon;
		}

		public string GetHUDDescription(MissionChapter chapter)
		{
			for (int i = 0; i < chapterOverrides.Length; ++i)
			{
				var overide = chapterOverrides[i];
				if (overide.Chapter == chapter)
					return overide.DescriptionKey;
			}
			return HUDDescriptionKey;
		}

		public string GetFullDescription(MissionChapter chapter)
		{
			for (int i = 0; i < chapterOverrides.Length; ++i)
			{
				var overide = chapterOverrides[i];
				if (overide.Chapter == chapter)
					return overide.FullDescriptionKey;
			}
			return FullDescriptionKey;
		}
	}
}
