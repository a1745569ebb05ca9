// Stand-in for the Unity engine: UnityEvent (runtime listeners only; nothing of it is serialized).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {
	[Serializable]
	public class UnityEvent {
		[NonSerialized] readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) => listeners.Add(call);
		public void RemoveListener(UnityAction call) => listeners.Remove(call);
		public void Invoke() {
			foreach (UnityAction call in listeners.ToArray()) call();
		}
	}
}
