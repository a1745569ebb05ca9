// Stand-in for the Unity engine: the kinds of notification the device may be allowed to show.
using System;

namespace UnityEngine.iOS {
	[Flags]
	public enum NotificationType {
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}
}
