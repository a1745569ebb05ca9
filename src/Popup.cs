/*
 * No plays the popup outro, then sends NoEvent. Yes plays the popup outro, then the HUD outro, and
 * sends YesEvent only after both finish.
 */
using UnityEngine;
using Sticky.Utils;

namespace Game {
	public class Popup : PopupBase {
		
		protected override void OnNoButtonClicked() {
			localTransitionManagerService.StartOutroAnimations("POPUP", () => {
				communicationChannel.Invoke(new NoEvent());
			});
		}

		protected override void OnYesButtonClicked() {
			localTransitionManagerService.StartOutroAnimations("POPUP", () => {
				localTransitionManagerService.StartOutroAnimations("HUD", () => {
					communicationChannel.Invoke(new YesEvent());
				});
			});
		}
	}
}
