using Sticky.Utils.ButtonComponents;
using Sticky.Utils.Events;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The HUD's replay button: its highlight shows while HighlightUIAction lights the Replay
    /// element, and only then does a press raise ReloadEvent.
    /// </summary>
    public class ReplayButton : MonoBehaviour
    {
        [SerializeField]
        private InteractiveButtonComponent button;
        [SerializeField]
        private GameObject highlight;

        private GlobalEvents globalEvents;

        public void InjectDependencies(GlobalEvents globalEvents)
        {
            this.globalEvents = globalEvents;
            highlight.SetActive(false);
            button.SubscribeToSubmit(OnReplay);
            globalEvents.Subscribe<HighlightUIAction.HighlightButtonEvent>(OnHighlight);
        }

        protected void OnDestroy()
        {
            if (globalEvents != null)
            {
                button.UnsubscribeToSubmit(OnReplay);
                globalEvents.Unsubscribe<HighlightUIAction.HighlightButtonEvent>(OnHighlight);
            }
        }

        private void OnReplay()
        {
            if (highlight.activeInHierarchy)
            {
                globalEvents.Invoke(new ReloadEvent());
            }
        }

        private void OnHighlight(HighlightUIAction.HighlightButtonEvent evt)
        {
            if (evt.Element == HighlightUIAction.Element.Replay)
            {
                highlight.SetActive(evt.ShowHighlight);
            }
        }
    }
}
