// Stand-in for the Unity engine: the device's local notifications. Nothing is ever shown or
// delivered; the device grants the types it is asked for and keeps the grant in PlayerPrefs (so it
// outlasts a restart on the same data folder), and keeps what is scheduled until it is cancelled.
using System.Collections.Generic;

namespace UnityEngine.iOS {
	public static class NotificationServices {
		private static readonly List<LocalNotification> scheduled = new List<LocalNotification>();

		private const string GrantKey = "UnityEngine.iOS.NotificationServices.enabledNotificationTypes";

		public static NotificationType enabledNotificationTypes => (NotificationType)PlayerPrefs.GetInt(GrantKey);

		public static LocalNotification[] scheduledLocalNotifications {
			get { return scheduled.ToArray(); }
		}

		public static void RegisterForNotifications(NotificationType notificationTypes) {
			PlayerPrefs.SetInt(GrantKey, (int)notificationTypes);
		}

		public static void ScheduleLocalNotification(LocalNotification notification) {
			scheduled.Add(notification);
		}

		public static void CancelLocalNotification(LocalNotification notification) {
			scheduled.Remove(notification);
		}

		internal static void Reset() {
			scheduled.Clear();
		}
	}
}
