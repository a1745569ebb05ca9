using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Records the hint entries of a run as the solution of an objective.
	/// </summary>
	public class HintRecordingService : IService
	{
		public void RecordForObjective(string objectiveIdentifier)
		{
			throw new System.NotImplementedException();
		}

		public void RecordLast()
		{
			throw new System.NotImplementedException();
		}
	}
}
