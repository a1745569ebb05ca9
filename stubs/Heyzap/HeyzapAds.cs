// Replacement for the Heyzap ads SDK: the SDK's entry point. There is no native mediation test
// screen to show; a request for it is recorded.
namespace Heyzap {
	public static class HeyzapAds {
		/// <summary>
		/// True once ShowMediationTestSuite was called.
		/// </summary>
		public static bool MediationTestSuiteShown { get; private set; }

		public static void ShowMediationTestSuite() {
			MediationTestSuiteShown = true;
		}
	}
}
