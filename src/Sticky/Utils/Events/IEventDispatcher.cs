using System;

namespace Sticky.Utils.Events {
	/// <summary>
	/// Typed event channel: subscribers of an event's type, and subscribers of any event.
	/// </summary>
	public interface IEventDispatcher {
		void Subscribe<T>(Action<T> handler) where T : IEvent;
		void Unsubscribe<T>(Action<T> handler) where T : IEvent;
		void Invoke<T>(T evt) where T : IEvent;
		void SubscribeToAnyEvent(Action<IEvent> handler);
		void UnsubscribeToAnyEvent(Action<IEvent> handler);
	}
}
