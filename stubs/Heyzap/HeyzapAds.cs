// Replacement for the Heyzap ads SDK: the SDK's entry point. There is no native mediation test
// screen to show.
namespace Heyzap {
	public static class HeyzapAds {
		public static void ShowMediationTestSuite() {
		}
	}
}
