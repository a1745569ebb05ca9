/*
 * Declares ItemCollectedEvent, an event type that carries no data and is sent on the event system.
 */
using Sticky.Utils.Events;
namespace Game
{
	public class ItemCollectedEvent : IEvent {}

}
