// Stand-in for the Unity engine (Unity IAP): the app store. It knows the products of the configuration
// it is built from, has no prices, and answers every purchase as failed, unpaid: only a test's own
// call to PayNextPurchase lets the next purchase of that product succeed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public class StoreController {
		private static readonly HashSet<string> paid = new HashSet<string>();
		private static int transactions;
		private readonly List<Product> products = new List<Product>();

		public StoreController(ConfigurationBuilder builder) {
			foreach (ProductDefinition definition in builder.products) {
				products.Add(new Product(definition, new ProductMetadata(string.Empty)));
			}
		}

		/// <summary>
		/// Null for a product the store does not know.
		/// </summary>
		public Product WithID(string id) {
			return products.Find(product => product.definition.id == id);
		}

		/// <summary>
		/// Answers before returning: onFailed gets the product and the reason.
		/// </summary>
		public void InitiatePurchase(Product product, Action<Product> onPurchased, Action<Product, string> onFailed) {
			if (!paid.Remove(product.definition.id)) {
				onFailed(product, "PaymentDeclined");
				return;
			}
			product.transactionID = "transaction-" + ++transactions;
			onPurchased(product);
		}

		/// <summary>
		/// For tests only: the next purchase of this product is paid.
		/// </summary>
		public static void PayNextPurchase(string productId) {
			paid.Add(productId);
		}

		internal static void Reset() {
			paid.Clear();
		}
	}
}
