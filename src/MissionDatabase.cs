using System;
using System.Collections.Generic;
using Sticky.Utils.Audio;
using Sticky.Utils.GameService;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Every mission of the game in play order, grouped by chapter.
	/// </summary>
	public class MissionDatabase : ScriptableObject, IService
	{
		[SerializeField]
		private List<MissionData> missions;

		/// <summary>
		/// A new list on every read, in database order.
		/// </summary>
		public List<IMissionData> Missions
		{
			get { return new List<IMissionData>(missions); }
		}

		public List<MissionData> GetMissions()
		{
			return missions;
		}

		public List<MissionData> GetMissions(MissionChapter chapter)
		{
			return missions.FindAll(mission => mission.Chapter == chapter);
		}

		/// <summary>
		/// Null when no mission has this identifier.
		/// </summary>
		public MissionData GetMission(string missionIdentifier)
		{
			return missions.Find(mission => mission.MissionIdentifier == missionIdentifier);
		}

		/// <summary>
		/// The chapter's last mission in database order, or null for a chapter with no missions.
		/// </summary>
		public MissionData GetLastMissionForChapter(MissionChapter chapter)
		{
			return missions.FindLast(mission => mission.Chapter == chapter);
		}

		[Serializable]
		public class MissionData : IMissionData
		{
			[SerializeField]
			private string missionIdentifier;
			[SerializeField]
			private string missionName;
			[SerializeField]
			private MissionChapter chapter;
			[SerializeField]
			private string sceneName;
			[SerializeField]
			private StateMachineData missionFlow;
			[SerializeField]
			private DataSpec specification = new DataSpec();
			[SerializeField]
			private AudioAsset music;
			[SerializeField]
			private AudioAsset ambience;
			[SerializeField]
			private float assetsFadeDuration;
			[SerializeField]
			private List<ObjectiveSpecification> objectives = new List<ObjectiveSpecification>();

			public string MissionIdentifier { get { return missionIdentifier; } }
			public string MissionName { get { return missionName; } }
			public MissionChapter Chapter { get { return chapter; } }
			public string SceneName { get { return sceneName; } }
			/// <summary>
			/// The flow that runs while the mission is active.
			/// </summary>
			public StateMachineData MissionFlow { get { return missionFlow; } }
			public DataSpec Specification { get { return specification; } }
			public AudioAsset Music { get { return music; } }
			public AudioAsset Ambience { get { return ambience; } }
			public float AssetsFadeDuration { get { return assetsFadeDuration; } }
			public List<ObjectiveSpecification> Objectives { get { return objectives; } }
		}

		/// <summary>
		/// What a mission asks of the player before it can be played.
		/// </summary>
		[Serializable]
		public class DataSpec
		{
			[SerializeField]
			private bool partOfTutorial;
			[SerializeField]
			private MissionChapter dataRequirementChapter = MissionChapter.None;
			[SerializeField]
			private float dataRequirementAmount;

			public bool PartOfTutorial { get { return partOfTutorial; } }
			/// <summary>
			/// The chapter whose objectives gate this mission; None when nothing gates it.
			/// </summary>
			public MissionChapter DataRequirementChapter { get { return dataRequirementChapter; } }
			/// <summary>
			/// The fraction of that chapter's objectives that must be awarded, from 0 to 1.
			/// </summary>
			public float DataRequirementAmount { get { return dataRequirementAmount; } }
		}
	}
}
