// Replacement for the Heyzap ads SDK: options for showing an ad; the tag names the ad zone.
namespace Heyzap {
	public class HZShowOptions {
		public string Tag { get; set; }
	}
}
