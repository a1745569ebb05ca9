// Stand-in for the Unity engine: Button (a click, e.g. from Host.Tap, invokes onClick while interactable).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
	public class Button : MonoBehaviour, IPointerClickHandler {
		[Serializable]
		public class ButtonClickedEvent : UnityEvent {
		}

		[SerializeField] bool m_Interactable = true;
		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick => m_OnClick;

		public virtual void OnPointerClick(PointerEventData eventData) {
			if (isActiveAndEnabled && m_Interactable) m_OnClick.Invoke();
		}
	}
}
