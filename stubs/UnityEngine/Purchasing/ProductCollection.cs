// Stand-in for the Unity engine (Unity IAP): the products the store knows.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public class ProductCollection {
		private List<Product> products;

		internal ProductCollection(List<Product> products) {
			this.products = products;
		}

		public Product[] all {
			get { return products.ToArray(); }
		}

		/// <summary>
		/// Null when no product has that id.
		/// </summary>
		public Product WithID(string id) {
			return products.Find(product => product.definition.id == id);
		}
	}
}
