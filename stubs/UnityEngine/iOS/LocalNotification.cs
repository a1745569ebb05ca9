// Stand-in for the Unity engine: a notification the device shows at its fire date.
using System;

namespace UnityEngine.iOS {
	public class LocalNotification {
		public DateTime fireDate { get; set; }

		public string alertTitle { get; set; }

		public string alertBody { get; set; }

		public int applicationIconBadgeNumber { get; set; }

		public bool hasAction { get; set; }

		public string soundName { get; set; }
	}
}
