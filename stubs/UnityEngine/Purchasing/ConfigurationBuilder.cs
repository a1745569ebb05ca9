// Stand-in for the Unity engine (Unity IAP): the products the game declares before initializing the store.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public class ConfigurationBuilder {
		private ConfigurationBuilder() {
		}

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) {
			return new ConfigurationBuilder();
		}

		public HashSet<ProductDefinition> products { get; private set; } = new HashSet<ProductDefinition>();

		/// <summary>
		/// The store id is the product id.
		/// </summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.Add(new ProductDefinition(id, id, type));
			return this;
		}
	}
}
