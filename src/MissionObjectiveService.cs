using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Data;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Keeps the objective collection of every mission, by mission identifier, and tracks the
	/// selected mission's objectives on the global events while a mission runs.
	/// </summary>
	public class MissionObjectiveService : IService, IScopedService
	{
		private const string SAVE_DATA_PREFIX = "Objectives";

		private readonly Dictionary<string, IObjectiveCollection> collections = new Dictionary<string, IObjectiveCollection>();
		private readonly LocalDataManager localDataManager;
		private readonly MissionDatabase missionDatabase;
		private readonly MissionSelectionService missionSelection;
		private readonly GlobalEvents globalEvents;
		private IObjectiveCollection tracked;
		private bool retrying;

		public MissionObjectiveService(LocalDataManager localDataManager, MissionDatabase missionDatabase, MissionSelectionService missionSelection, GlobalEvents globalEvents)
		{
			this.localDataManager = localDataManager;
			this.missionDatabase = missionDatabase;
			this.missionSelection = missionSelection;
			this.globalEvents = globalEvents;
			globalEvents.Subscribe<RetryEvent>(OnRetry);
		}

		public IObjectiveCollection CurrentCollection
		{
			get { return GetCollection(missionSelection.CurrentMission.MissionIdentifier); }
		}

		public IObjectiveCollection GetCollection(string missionIdentifier)
		{
			IObjectiveCollection collection;
			if (!collections.TryGetValue(missionIdentifier, out collection))
			{
				var objectives = new MissionObjectiveScheduler(missionDatabase.GetMission(missionIdentifier).Objectives, 0).CreateObjectives();
				collection = new MissionObjectiveCollection(objectives, localDataManager.GetDataPacket(SAVE_DATA_PREFIX + missionIdentifier, true), localDataManager);
				collections[missionIdentifier] = collection;
			}
			return collection;
		}

		/// <summary>
		/// A run from the mission's start tracks new objectives built from the saved ones; a retry
		/// goes on tracking those of the run it retries.
		/// </summary>
		public void Start()
		{
			globalEvents.Subscribe<WinEvent>(OnWin);
			if (retrying)
			{
				retrying = false;
				return;
			}
			collections.Remove(missionSelection.CurrentMission.MissionIdentifier);
			tracked = CurrentCollection;
			foreach (var objective in tracked.CurrentObjectives)
			{
				objective.Track(globalEvents);
			}
		}

		public void Stop()
		{
			globalEvents.Unsubscribe<WinEvent>(OnWin);
			if (!retrying)
			{
				foreach (var objective in tracked.CurrentObjectives)
				{
					objective.Untrack();
				}
			}
		}

		private void OnRetry(RetryEvent evt)
		{
			retrying = true;
		}

		/// <summary>
		/// The win is raised inside the exit command; the victory waits until that command is
		/// counted.
		/// </summary>
		private void OnWin(WinEvent evt)
		{
			globalEvents.Subscribe<PerformCommandEvent>(OnExitCounted);
		}

		/// <summary>
		/// The win completes the mission, the objectives decide on the victory, and what they
		/// completed is awarded and saved.
		/// </summary>
		private void OnExitCounted(PerformCommandEvent evt)
		{
			globalEvents.Unsubscribe<PerformCommandEvent>(OnExitCounted);
			foreach (var objective in tracked.CurrentObjectives)
			{
				var missionObjective = objective as CompleteMissionObjective;
				if (missionObjective != null)
				{
					missionObjective.SetCompleted();
				}
			}
			globalEvents.Invoke(new VictoryEvent());
			foreach (var objective in tracked.CurrentObjectives)
			{
				objective.Award();
			}
			tracked.Save();
		}
	}
}
