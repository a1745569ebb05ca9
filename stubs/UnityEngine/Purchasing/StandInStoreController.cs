// Stand-in for the Unity engine (Unity IAP): the stand-in store: it knows the products it was given and answers every purchase as
// unpaid, unless a test has called UnityPurchasing.SucceedNextPurchaseForTest.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	internal class StandInStoreController : IStoreController, IExtensionProvider {
		private IStoreListener listener;

		public StandInStoreController(IStoreListener listener, ConfigurationBuilder builder) {
			this.listener = listener;
			List<Product> known = new List<Product>();
			foreach (ProductDefinition definition in builder.products) {
				// The stand-in store has no prices to tell.
				known.Add(new Product(definition, new ProductMetadata(string.Empty)));
			}
			products = new ProductCollection(known);
		}

		public ProductCollection products { get; private set; }

		public void InitiatePurchase(Product product) {
			if (!UnityPurchasing.succeedNextPurchase) {
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}

			UnityPurchasing.succeedNextPurchase = false;
			product.transactionID = Guid.NewGuid().ToString();
			listener.ProcessPurchase(new PurchaseEventArgs(product));
		}
	}
}
