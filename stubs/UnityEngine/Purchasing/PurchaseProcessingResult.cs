// Stand-in for the Unity engine (Unity IAP): what the game answers to a purchase it was given.
namespace UnityEngine.Purchasing {
	public enum PurchaseProcessingResult {
		Complete,
		Pending
	}
}
