// Stand-in for the Unity engine (Unity IAP): why the store failed to initialize.
namespace UnityEngine.Purchasing {
	public enum InitializationFailureReason {
		PurchasingUnavailable,
		NoProductsAvailable,
		AppNotKnown
	}
}
