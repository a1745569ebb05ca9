using Sticky.Utils.Data;
using Sticky.Utils.Services;
using UnityEngine.Purchasing;

namespace Sticky.Utils.UnityIAP
{
	/// <summary>
	/// Buys the products of a catalog through the store, keeping its purchase data in a data
	/// packet: the number of times each product was bought.
	/// </summary>
	public class InAppPurchaseService : IService
	{
		private const string PRODUCT_UNAVAILABLE = "ProductUnavailable";

		private LocalDataManager localDataManager;
		private DataPacket iapData;
		private StoreController store;

		public InAppPurchaseService(ConfigurationBuilder builder, LocalDataManager localDataManager, DataPacket iapData)
		{
			this.localDataManager = localDataManager;
			this.iapData = iapData;
			store = new StoreController(builder);
		}

		/// <summary>
		/// Null for a product that is not in the catalog.
		/// </summary>
		public Product GetProductById(string productId)
		{
			return store.WithID(productId);
		}

		public void BuyProductID(string productId, InAppPurchaseHandler callback)
		{
			Product product = GetProductById(productId);
			if (product == null)
			{
				callback(false, null, PRODUCT_UNAVAILABLE);
				return;
			}

			store.InitiatePurchase(product, delegate(Product bought)
			{
				iapData.Set(bought.definition.id, iapData.GetInt(bought.definition.id, 0) + 1);
				localDataManager.Save(iapData);
				callback(true, bought, null);
			}, delegate(Product failed, string reason)
			{
				callback(false, failed, reason);
			});
		}
	}
}
