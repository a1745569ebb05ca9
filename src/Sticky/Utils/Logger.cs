using System.Collections.Generic;

namespace Sticky.Utils {
	/// <summary>
	/// The log tags whose messages are shown.
	/// </summary>
	public static class Logger {
		private static readonly HashSet<string> filter = new HashSet<string>();

		public static void AddTagToFilter(string tag) {
			filter.Add(tag);
		}

		public static void RemoveTagFromFilter(string tag) {
			filter.Remove(tag);
		}

		public static bool CheckFilterContains(string tag) {
			return filter.Contains(tag);
		}
	}
}
