namespace Sticky.Utils.Notifications
{
	/// <summary>
	/// One local notification, as the notification service creates and schedules it.
	/// </summary>
	public class LocalNotification
	{
	}
}
