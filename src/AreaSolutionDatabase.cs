using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Hint solutions of one chapter, per mission and objective.
	/// </summary>
	public class AreaSolutionDatabase : ScriptableObject
	{
		[SerializeField]
		private MissionChapter missionChapter;

		public MissionChapter MissionChapter { get { return missionChapter; } }

		public List<HintEntry> GetSolutionFor(string missionIdentifier, string objectiveIdentifier)
		{
			throw new System.NotImplementedException();
		}

		public Dictionary<string, List<HintEntry>> AllSolutionFor(string missionIdentifier)
		{
			throw new System.NotImplementedException();
		}
	}
}
