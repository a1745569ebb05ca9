// Stand-in for the Unity engine: a notification the device shows at its fire date.
using System;

namespace UnityEngine.iOS {
	public class LocalNotification {
		public DateTime fireDate { get; set; }

		public string alertTitle { set { } }

		public string alertBody { get; set; }

		public int applicationIconBadgeNumber { set { } }

		public bool hasAction { set { } }

		public string soundName { set { } }
	}
}
