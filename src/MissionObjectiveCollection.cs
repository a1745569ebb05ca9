using System.Collections.Generic;
using Sticky.Utils.Data;
using Sticky.Utils.Objectives;

namespace Game
{
	/// <summary>
	/// The objectives of one mission with their save data packet.
	/// </summary>
	public class MissionObjectiveCollection : IObjectiveCollection
	{
		private readonly List<Objective> objectives;
		private readonly DataPacket saveData;
		private readonly LocalDataManager localDataManager;

		public MissionObjectiveCollection(List<Objective> objectives, DataPacket saveData, LocalDataManager localDataManager)
		{
			this.objectives = objectives;
			this.saveData = saveData;
			this.localDataManager = localDataManager;
			foreach (var objective in objectives)
			{
				objective.Load(saveData);
			}
		}

		public IEnumerable<Objective> CurrentObjectives
		{
			get { return objectives; }
		}

		public void Save()
		{
			foreach (var objective in objectives)
			{
				objective.Store();
			}
			localDataManager.Save(saveData);
		}
	}
}
