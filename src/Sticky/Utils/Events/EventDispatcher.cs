using System;
using System.Collections.Generic;

namespace Sticky.Utils.Events {
	/// <summary>
	/// An event reaches the subscribers of its own type, then the any-event subscribers, in the
	/// order they subscribed. Each Invoke works on a copy of the subscriber lists, so handlers may
	/// subscribe and unsubscribe while it runs; the change counts from the next Invoke.
	/// </summary>
	public class EventDispatcher : IEventDispatcher {
		private readonly Dictionary<Type, List<KeyValuePair<Delegate, Action<IEvent>>>> handlers = new Dictionary<Type, List<KeyValuePair<Delegate, Action<IEvent>>>>();
		private readonly List<Action<IEvent>> anyHandlers = new List<Action<IEvent>>();

		public void Subscribe<T>(Action<T> handler) where T : IEvent {
			List<KeyValuePair<Delegate, Action<IEvent>>> list;
			if (!handlers.TryGetValue(typeof(T), out list)) {
				list = new List<KeyValuePair<Delegate, Action<IEvent>>>();
				handlers[typeof(T)] = list;
			}
			list.Add(new KeyValuePair<Delegate, Action<IEvent>>(handler, evt => handler((T)evt)));
		}

		public void Unsubscribe<T>(Action<T> handler) where T : IEvent {
			List<KeyValuePair<Delegate, Action<IEvent>>> list;
			if (handlers.TryGetValue(typeof(T), out list)) {
				int index = list.FindIndex(entry => entry.Key.Equals(handler));
				if (index >= 0) {
					list.RemoveAt(index);
				}
			}
		}

		public void Invoke<T>(T evt) where T : IEvent {
			List<KeyValuePair<Delegate, Action<IEvent>>> list;
			if (handlers.TryGetValue(evt.GetType(), out list)) {
				var copy = list.ToArray();
				for (int i = 0; i < copy.Length; i++) {
					copy[i].Value(evt);
				}
			}
			var anyCopy = anyHandlers.ToArray();
			for (int i = 0; i < anyCopy.Length; i++) {
				anyCopy[i](evt);
			}
		}

		public void SubscribeToAnyEvent(Action<IEvent> handler) {
			anyHandlers.Add(handler);
		}

		public void UnsubscribeToAnyEvent(Action<IEvent> handler) {
			anyHandlers.Remove(handler);
		}
	}
}
