namespace Sticky.Utils.Events {
	/// <summary>
	/// Marks a class as an event that dispatchers carry.
	/// </summary>
	public interface IEvent {
	}
}
