/*
 * Either button plays the popup outro and then sends NoEvent or YesEvent. Unlike the general
 * popup, it has no HUD outro.
 */
using UnityEngine;
using Sticky.Utils;

namespace Game {
	public class QuitSolutionConfirmPopup : PopupBase {
		protected override void OnNoButtonClicked() {
			localTransitionManagerService.StartOutroAnimations("POPUP", () => {
				communicationChannel.Invoke(new NoEvent());
			});
		}

		protected override void OnYesButtonClicked() {
			localTransitionManagerService.StartOutroAnimations("POPUP", () => {
				communicationChannel.Invoke(new YesEvent());
			});
		}
	}
}
