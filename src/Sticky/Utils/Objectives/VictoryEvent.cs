using Sticky.Utils.Events;

namespace Sticky.Utils.Objectives
{
	/// <summary>
	/// The mission is won; objectives decide on it whether they are completed.
	/// </summary>
	public class VictoryEvent : IEvent
	{
	}
}
