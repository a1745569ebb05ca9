/*
 * Base class for two-button popups. Awake wires the serialized buttons to the subclass handlers
 * and OnDestroy removes those same listeners. Pressing Escape in any frame acts as No.
 * InjectDependencies must run before any click or Escape press, because every handler uses the
 * injected transition, event and chapter services.
 */
using UnityEngine;
using UnityEngine.UI;
using Sticky.Utils;
using Sticky.Utils.Events;

namespace Game {
	public abstract class PopupBase : MonoBehaviour {
		[SerializeField]
		protected Button noButton;
		[SerializeField]
		protected Button yesButton;

		protected LocalTransitionManagerService localTransitionManagerService;
		protected IEventDispatcher communicationChannel;
		protected ChapterSelectionService chapterSelectionService;

		protected abstract void OnYesButtonClicked();
		protected abstract void OnNoButtonClicked();

		public void InjectDependencies(IEventDispatcher communicationChannel, LocalTransitionManagerService localTransitionManagerService, ChapterSelectionService chapterSelectionService) {
			this.communicationChannel = communicationChannel;
			this.localTransitionManagerService = localTransitionManagerService;
			this.chapterSelectionService = chapterSelectionService;
		}

		protected void Awake() {
			noButton.onClick.AddListener(OnNoButtonClicked);
			yesButton.onClick.AddListener(OnYesButtonClicked);
		}

		/// <summary>
		/// Escape goes through the same handler as the No button, so subclasses need only one exit
		/// path.
		/// </summary>
		protected void Update() {
			if(Input.GetKeyDown(KeyCode.Escape)) {
				OnNoButtonClicked();
			}
		}

		protected void OnDestroy() {
			noButton.onClick.RemoveListener(OnNoButtonClicked);
			yesButton.onClick.RemoveListener(OnYesButtonClicked);
		}
	}
}
