// Replacement for the Heyzap ads SDK: rewarded (incentivized) video ads, without network. A fetch
// makes the zone available; a show of an available zone reports "show" then
// "incentivized_result_complete" and uses the ad up; a show of an unavailable zone reports "failed".
using System.Collections.Generic;

namespace Heyzap {
	public static class HZIncentivizedAd {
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

		public static void ShowWithOptions(HZIncentivizedShowOptions showOptions) {
			string tag = showOptions.Tag;
			if (!availableTags.Remove(tag)) {
				listener?.Invoke("failed", tag);
				return;
			}

			listener?.Invoke("show", tag);
			listener?.Invoke("incentivized_result_complete", tag);
		}
	}
}
