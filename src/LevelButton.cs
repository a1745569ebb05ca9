/*
 * Shows a chapter label and the mission identifier on a level button, and raises
 * LevelSelectionButtonPressed with the stored mission data when the button is submitted.
 */
using UnityEngine;
using UnityEngine.UI;
using Sticky.Utils;
using Sticky.Utils.ButtonComponents;
using Sticky.Utils.GameService;

namespace Game
{
    public class LevelButton : MonoBehaviour
    {
        [SerializeField]
        private Text chapterText;
        [SerializeField]
        private Text identifierText;

        public delegate void LevelSelectionButtonHandler(IMissionData data);

        /// <summary>
        /// The empty default handler means that raising the event never meets a null delegate, even
        /// when nothing has subscribed.
        /// </summary>
        public event LevelSelectionButtonHandler LevelSelectionButtonPressed = (IMissionData a) => {};

        private IMissionData missionData;

        public void Initialize(string chapter, IMissionData missionData)
        {
            this.missionData = missionData;
            chapterText.text = chapter;
            // The identifier text comes from the mission data, while the chapter text is whatever
            // string the caller passes.
            identifierText.text = missionData.MissionIdentifier;

            var buttonComponent = GetComponent<InteractiveButtonComponent>();
            buttonComponent.SubscribeToSubmit(OnClick);
        }

        private void OnClick()
        {
            LevelSelectionButtonPressed(missionData);
        }
    }
}
