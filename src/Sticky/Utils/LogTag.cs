using System.Collections.Generic;

namespace Sticky.Utils {
	/// <summary>
	/// The tags that log messages carry.
	/// </summary>
	public static class LogTag {
		public static IEnumerable<string> GetAvailableTypes() {
			throw new System.NotImplementedException();
		}
	}
}
