namespace Sticky.Utils.Notifications
{
	/// <summary>
	/// The interval at which a local notification repeats.
	/// </summary>
	public enum StickyCalendarUnit
	{
		None
	}
}
