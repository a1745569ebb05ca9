// Stand-in for the Unity engine (Unity IAP): the initialized store.
namespace UnityEngine.Purchasing {
	public interface IStoreController {
		ProductCollection products { get; }

		void InitiatePurchase(Product product);
	}
}
