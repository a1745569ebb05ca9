using Sticky.Utils.Objectives;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Keeps the objective collection of every mission, by mission identifier.
	/// </summary>
	public class MissionObjectiveService : IService
	{
		public IObjectiveCollection GetCollection(string missionIdentifier)
		{
			throw new System.NotImplementedException();
		}
	}
}
