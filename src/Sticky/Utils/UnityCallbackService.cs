using System;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils {
	/// <summary>
	/// The component that raises the ICallbackService events from the engine's Update and OnGUI.
	/// </summary>
	public class UnityCallbackService : MonoBehaviour, ICallbackService, IService {
		public event Action UpdateEvent;
		public event Action OnGUIEvent;

		private void Update() {
			if (UpdateEvent != null) {
				UpdateEvent();
			}
		}

		private void OnGUI() {
			if (OnGUIEvent != null) {
				OnGUIEvent();
			}
		}
	}
}
