namespace Sticky.Utils.Notifications
{
	/// <summary>
	/// One local notification, as the notification service creates and schedules it: its type and
	/// the device's notification.
	/// </summary>
	public class LocalNotification
	{
		public LocalNotification(string type, UnityEngine.iOS.LocalNotification native)
		{
			Type = type;
			Native = native;
		}

		public string Type { get; private set; }

		public UnityEngine.iOS.LocalNotification Native { get; private set; }
	}
}
