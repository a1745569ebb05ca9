// Replacement for the Heyzap ads SDK: plain video ads, without network (see HZAdZones); a show of an
// available zone reports "show" then "hide".
namespace Heyzap {
	public static class HZVideoAd {
		public delegate void AdDisplayListener(string state, string tag);

		private static readonly HZAdZones zones = new HZAdZones("hide");

		public static void SetDisplayListener(AdDisplayListener displayListener) {
			zones.Listener = displayListener == null ? null : (state, tag) => displayListener(state, tag);
		}

		public static bool IsAvailable(string tag) {
			return zones.IsAvailable(tag);
		}

		public static void Fetch(string tag) {
			zones.Fetch(tag);
		}

		public static void ShowWithOptions(HZShowOptions showOptions) {
			zones.Show(showOptions.Tag);
		}
	}
}
