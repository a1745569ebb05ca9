using I2.Loc;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.ErrorHandling {
	/// <summary>
	/// Shows an error dialog from localisation keys, drawn each GUI pass until its button closes
	/// it. A new dialog replaces the one shown.
	/// </summary>
	public class ErrorPopupService : IService {
		private string message;
		private string button;
		private System.Action onClose;

		public ErrorPopupService(UnityCallbackService unityCallbackService) {
			unityCallbackService.OnGUIEvent += OnGUI;
		}

		public void ShowDialog(string messageKey, System.Action onClose, string buttonKey) {
			message = LocalizationManager.GetTermTranslation(messageKey) ?? messageKey;
			button = LocalizationManager.GetTermTranslation(buttonKey) ?? buttonKey;
			this.onClose = onClose;
		}

		private void OnGUI() {
			if (message == null) {
				return;
			}

			GUILayout.Label(message);
			if (GUILayout.Button(button)) {
				message = null;
				if (onClose != null) {
					onClose();
				}
			}
		}
	}
}
