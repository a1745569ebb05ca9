// Stand-in for the Unity engine (Unity IAP): a purchase the store hands to the game.
namespace UnityEngine.Purchasing {
	public class PurchaseEventArgs {
		internal PurchaseEventArgs(Product purchasedProduct) {
			this.purchasedProduct = purchasedProduct;
		}

		public Product purchasedProduct { get; private set; }
	}
}
