using System.Collections.Generic;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Records the hint entries of a run as the solution of an objective.
	/// </summary>
	public class HintRecordingService : IService, IScopedService
	{
		private readonly GlobalEvents globalEvents;
		private readonly MissionSelectionService missionSelection;
		private readonly SolutionDatabase solutionDatabase;
		private readonly List<HintEntry> entries = new List<HintEntry>();
		private string objectiveIdentifier;

		public HintRecordingService(GlobalEvents globalEvents, MissionSelectionService missionSelection, SolutionDatabase solutionDatabase)
		{
			this.globalEvents = globalEvents;
			this.missionSelection = missionSelection;
			this.solutionDatabase = solutionDatabase;
		}

		/// <summary>
		/// Arms the recorder: the next run kept by RecordLast becomes this objective's solution.
		/// </summary>
		public void RecordForObjective(string objectiveIdentifier)
		{
			this.objectiveIdentifier = objectiveIdentifier;
		}

		/// <summary>
		/// Stores the entries of the current mission's run for the armed objective, and disarms.
		/// </summary>
		public void RecordLast()
		{
			if (objectiveIdentifier == null)
			{
				return;
			}
			var mission = (MissionDatabase.MissionData)missionSelection.CurrentMission;
			solutionDatabase.SetSolutionFor(mission.Chapter, mission.MissionIdentifier, objectiveIdentifier, new List<HintEntry>(entries));
			objectiveIdentifier = null;
		}

		/// <summary>
		/// Every run of a mission is recorded from its start.
		/// </summary>
		public void Start()
		{
			entries.Clear();
			globalEvents.Subscribe<HintEntry>(Record);
		}

		public void Stop()
		{
			globalEvents.Unsubscribe<HintEntry>(Record);
		}

		private void Record(HintEntry entry)
		{
			entries.Add(entry);
		}
	}
}
