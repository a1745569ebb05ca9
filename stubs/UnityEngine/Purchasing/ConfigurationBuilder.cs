// Stand-in for the Unity engine (Unity IAP): the store configuration the game's purchase service is built with.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public class ConfigurationBuilder {
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.Add(new ProductDefinition(id, id, type));
			return this;
		}
	}
}
