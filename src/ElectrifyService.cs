using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Shows and hides the current on electrified elements.
	/// </summary>
	public class ElectrifyService : IService {
		public void TryElectrify(LevelGraph graph, IElectrifiable electrifiable) {
			throw new System.NotImplementedException();
		}

		public void StopElectrify(LevelGraph graph, IElectrifiable electrifiable) {
			throw new System.NotImplementedException();
		}
	}
}
