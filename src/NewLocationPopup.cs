/*
 * On No, plays the popup outro and then sends NoEvent. On Yes, stores the configured chapter in
 * the chapter selection service first, so it is already set when GoToChapterSelectEvent fires
 * after the outro.
 */
using UnityEngine;
using Sticky.Utils;

namespace Game {
	public class NewLocationPopup : PopupBase {
		
		[SerializeField]
		private MissionChapter unlockedMissionChapter = MissionChapter.Afghanistan;
		
		protected override void OnNoButtonClicked() {
			localTransitionManagerService.StartOutroAnimations("POPUP", () => {
				communicationChannel.Invoke(new NoEvent());
			});
		}

		protected override void OnYesButtonClicked() {
			chapterSelectionService.Chapter = unlockedMissionChapter;
			localTransitionManagerService.StartOutroAnimations("POPUP", () => {
				communicationChannel.Invoke(new GoToChapterSelectEvent());
			});
		}
	}
}
