using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sticky.Utils.ButtonComponents
{
	/// <summary>
	/// A clickable button: a click is reported to the pointer click listeners and to the submit
	/// listeners.
	/// </summary>
	public class InteractiveButtonComponent : MonoBehaviour, IPointerClickHandler
	{
		public event Action<PointerEventData> OnPointerClickEvent;

		private Action onSubmit;

		public void SubscribeToSubmit(Action callback)
		{
			onSubmit += callback;
		}

		public void UnsubscribeToSubmit(Action callback)
		{
			onSubmit -= callback;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (OnPointerClickEvent != null)
			{
				OnPointerClickEvent(eventData);
			}
			if (onSubmit != null)
			{
				onSubmit();
			}
		}
	}
}
