/*
 * Opens Unity's Social.Active achievements screen whenever the assigned button reports a pointer
 * click.
 */
using Sticky.Utils.ButtonComponents;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Game
{
    public class ShowAchievementUI : MonoBehaviour
    {
        [SerializeField]
        private InteractiveButtonComponent achievementButton;

        protected void Awake()
        {
            // Removing the handler before adding it means it can't end up registered twice on this
            // button.
            achievementButton.OnPointerClickEvent -= OnAchievementButtonClicked;
            achievementButton.OnPointerClickEvent += OnAchievementButtonClicked;
        }

        protected void OnDestroy()
        {
            achievementButton.OnPointerClickEvent -= OnAchievementButtonClicked;
        }

        private void OnAchievementButtonClicked(PointerEventData pointerData)
        {
           Social.Active.ShowAchievementsUI();
        }
    }
}
