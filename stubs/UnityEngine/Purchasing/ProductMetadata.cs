// Stand-in for the Unity engine (Unity IAP): what the store tells about a product.
namespace UnityEngine.Purchasing {
	public class ProductMetadata {
		public ProductMetadata(string localizedPriceString) {
			this.localizedPriceString = localizedPriceString;
		}

		public string localizedPriceString { get; private set; }
	}
}
