// Replacement for the Heyzap ads SDK: the SDK's entry point.
namespace Heyzap {
	public static class HeyzapAds {
		/// <summary>
		/// The SDK's native mediation test screen; the debug menu's ads screen (issue J) owns it.
		/// </summary>
		public static void ShowMediationTestSuite() {
			throw new System.NotImplementedException();
		}
	}
}
