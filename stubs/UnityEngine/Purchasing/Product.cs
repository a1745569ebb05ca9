// Stand-in for the Unity engine (Unity IAP): a product known to the store.
namespace UnityEngine.Purchasing {
	public class Product {
		internal Product(ProductDefinition definition, ProductMetadata metadata) {
			this.definition = definition;
			this.metadata = metadata;
		}

		public ProductDefinition definition { get; private set; }

		public ProductMetadata metadata { get; private set; }

		/// <summary>
		/// Set by a purchase that succeeds; null before.
		/// </summary>
		public string transactionID { get; internal set; }
	}
}
