using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Hint solutions of one chapter, per mission and objective.
	/// </summary>
	public class AreaSolutionDatabase : ScriptableObject
	{
		[Serializable]
		public class Solution
		{
			public string missionIdentifier;
			public string objectiveIdentifier;
			public List<HintEntry> entries = new List<HintEntry>();
		}

		[SerializeField]
		private MissionChapter missionChapter;
		[SerializeField]
		private List<Solution> solutions = new List<Solution>();

		public MissionChapter MissionChapter { get { return missionChapter; } }

		/// <summary>
		/// Null when the objective of the mission has no stored solution.
		/// </summary>
		public List<HintEntry> GetSolutionFor(string missionIdentifier, string objectiveIdentifier)
		{
			var solution = solutions.Find(s => s.missionIdentifier == missionIdentifier && s.objectiveIdentifier == objectiveIdentifier);
			return solution != null ? solution.entries : null;
		}

		/// <summary>
		/// The mission's solutions by objective identifier.
		/// </summary>
		public Dictionary<string, List<HintEntry>> AllSolutionFor(string missionIdentifier)
		{
			var result = new Dictionary<string, List<HintEntry>>();
			foreach (var solution in solutions.FindAll(s => s.missionIdentifier == missionIdentifier))
			{
				result[solution.objectiveIdentifier] = solution.entries;
			}
			return result;
		}

		/// <summary>
		/// Replaces the objective's solution, or adds it.
		/// </summary>
		public void SetSolutionFor(string missionIdentifier, string objectiveIdentifier, List<HintEntry> entries)
		{
			solutions.RemoveAll(s => s.missionIdentifier == missionIdentifier && s.objectiveIdentifier == objectiveIdentifier);
			solutions.Add(new Solution { missionIdentifier = missionIdentifier, objectiveIdentifier = objectiveIdentifier, entries = entries });
		}
	}
}
