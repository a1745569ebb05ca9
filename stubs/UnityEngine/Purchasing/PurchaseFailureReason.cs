// Stand-in for the Unity engine (Unity IAP): why a purchase failed.
namespace UnityEngine.Purchasing {
	public enum PurchaseFailureReason {
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown
	}
}
