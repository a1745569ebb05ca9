/*
 * A node action that raises a HighlightButtonEvent on the global event channel. On activation it
 * turns the highlight on for the configured button, and on deactivation it turns it off. Listeners
 * are told which Element to change and whether to show the highlight. Each activation is paired
 * with a clearing event, so the button doesn't keep its highlight once this action ends.
 */
using Sticky.Utils.Events;
using Sticky.Utils.NodeCore;
using UnityEngine;
namespace Game
{
    public class HighlightUIAction : Action
    {
        /// <summary>
        /// The payload sent to listeners. Its fields are readonly, so they are fixed when the event
        /// is constructed.
        /// </summary>
        public class HighlightButtonEvent : IEvent
        {
            public readonly Element Element;
            public readonly bool ShowHighlight;

            public HighlightButtonEvent(HighlightUIAction.Element element, bool showHighlight)
            {
                Element = element;
                ShowHighlight = showHighlight;
            }
        }

        /// <summary>
        /// The buttons that can be targeted. The value chosen for buttonToHighlight selects which
        /// one.
        /// </summary>
        public enum Element
        {
            Replay,
            Solution
        }

        [SerializeField]
        private Element buttonToHighlight;

        private GlobalEvents globalEvents;
        
        public void InjectDependencies(GlobalEvents globalEvents)
        {
            this.globalEvents = globalEvents;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            globalEvents.Invoke<HighlightUIAction.HighlightButtonEvent>(new HighlightUIAction.HighlightButtonEvent(buttonToHighlight, true));   
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            globalEvents.Invoke<HighlightUIAction.HighlightButtonEvent>(new HighlightUIAction.HighlightButtonEvent(buttonToHighlight, false));
        }

    }
}
