using UnityEngine;
using UnityEngine.EventSystems;

namespace Game {
	/// <summary>
	/// The tappable interaction button: a tap raises OnInputReceived, Dispose removes the button.
	/// </summary>
	public class InteractionButton : MonoBehaviour, IInputComponent, IPointerClickHandler {
		public event InputReceivedEvent OnInputReceived;

		private bool destroyed;

		public void OnPointerClick(PointerEventData eventData) {
			if (OnInputReceived != null) {
				OnInputReceived(this);
			}
		}

		private void OnDestroy() {
			destroyed = true;
		}

		public void Dispose() {
			if (!destroyed) {
				Destroy(gameObject);
			}
		}
	}
}
