using System.Collections.Generic;

namespace Sticky.Utils {
	/// <summary>
	/// The tags that log messages carry.
	/// </summary>
	public static class LogTag {
		public const string IAP = "IAP";
		public const string ADS = "ADS";
		public const string NOTIFICATIONS = "NOTIFICATIONS";

		/// <summary>
		/// The values of the constants declared here.
		/// </summary>
		public static IEnumerable<string> GetAvailableTypes() {
			return ConstantTagAttribute.ValuesOf(typeof(LogTag));
		}
	}
}
