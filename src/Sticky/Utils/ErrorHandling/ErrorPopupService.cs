using Sticky.Utils.Services;

namespace Sticky.Utils.ErrorHandling {
	/// <summary>
	/// Shows an error dialog from localisation keys.
	/// </summary>
	public class ErrorPopupService : IService {
		public void ShowDialog(string messageKey, System.Action onClose, string buttonKey) {
			throw new System.NotImplementedException();
		}
	}
}
