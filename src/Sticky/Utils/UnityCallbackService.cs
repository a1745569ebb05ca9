using System;
using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils {
	/// <summary>
	/// The component that raises the ICallbackService events from the engine's Update and OnGUI. A
	/// handler removed while an event is being raised is not called again in that pass.
	/// </summary>
	public class UnityCallbackService : MonoBehaviour, ICallbackService, IService {
		private readonly List<Action> updateHandlers = new List<Action>();
		private readonly List<Action> guiHandlers = new List<Action>();

		public event Action UpdateEvent {
			add { updateHandlers.Add(value); }
			remove { updateHandlers.Remove(value); }
		}

		public event Action OnGUIEvent {
			add { guiHandlers.Add(value); }
			remove { guiHandlers.Remove(value); }
		}

		private void Update() {
			Raise(updateHandlers);
		}

		private void OnGUI() {
			Raise(guiHandlers);
		}

		private static void Raise(List<Action> handlers) {
			var raised = handlers.ToArray();
			for (int i = 0; i < raised.Length; i++) {
				if (handlers.Contains(raised[i])) {
					raised[i]();
				}
			}
		}
	}
}
