using System.Collections.Generic;

namespace Sticky.Utils.Notifications
{
	/// <summary>
	/// String keys for local notifications. Each value equals its name.
	/// </summary>
	public class LocalNotificationType
	{
		public const string REMINDER = "REMINDER";
		public const string FREE_LEVEL_AVAILABLE = "FREE_LEVEL_AVAILABLE";
		public const string FREE_LEVELS_AVAILABLE = "FREE_LEVELS_AVAILABLE";

		/// <summary>
		/// The values of the constants declared here.
		/// </summary>
		public static IEnumerable<string> GetAvailableTypes()
		{
			return ConstantTagAttribute.ValuesOf(typeof(LocalNotificationType));
		}
	}
}
