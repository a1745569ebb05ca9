// Replacement for the Heyzap ads SDK: rewarded (incentivized) video ads, without network (see
// HZAdZones); a show of an available zone reports "show" then "incentivized_result_complete".
namespace Heyzap {
	public static class HZIncentivizedAd {
		public delegate void AdDisplayListener(string state, string tag);

		private static readonly HZAdZones zones = new HZAdZones("incentivized_result_complete");

		public static void SetDisplayListener(AdDisplayListener displayListener) {
			zones.Listener = displayListener == null ? null : (state, tag) => displayListener(state, tag);
		}

		public static bool IsAvailable(string tag) {
			return zones.IsAvailable(tag);
		}

		public static void Fetch(string tag) {
			zones.Fetch(tag);
		}

		public static void ShowWithOptions(HZIncentivizedShowOptions showOptions) {
			zones.Show(showOptions.Tag);
		}
	}
}
