// Replacement for the Heyzap ads SDK: plain video ads, without network. A fetch makes the zone
// available; a show of an available zone reports "show" then "hide" and uses the ad up; a show of
// an unavailable zone reports "failed".
using System.Collections.Generic;

namespace Heyzap {
	public static class HZVideoAd {
		public delegate void AdDisplayListener(string state, string tag);

		private static AdDisplayListener listener;
		private static HashSet<string> availableTags = new HashSet<string>();

		public static void SetDisplayListener(AdDisplayListener displayListener) {
			listener = displayListener;
		}

		public static bool IsAvailable(string tag) {
			return availableTags.Contains(tag);
		}

		public static void Fetch(string tag) {
			availableTags.Add(tag);
			listener?.Invoke("available", tag);
		}

		public static void ShowWithOptions(HZShowOptions showOptions) {
			string tag = showOptions.Tag;
			if (!availableTags.Remove(tag)) {
				listener?.Invoke("failed", tag);
				return;
			}

			listener?.Invoke("show", tag);
			listener?.Invoke("hide", tag);
		}
	}
}
