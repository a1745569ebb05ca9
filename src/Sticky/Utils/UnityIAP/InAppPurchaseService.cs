using Sticky.Utils.Data;
using Sticky.Utils.Services;
using UnityEngine.Purchasing;

namespace Sticky.Utils.UnityIAP
{
	/// <summary>
	/// Buys the products of a catalog through the store, keeping its purchase data in a data
	/// packet.
	/// </summary>
	public class InAppPurchaseService : IService
	{
		private ConfigurationBuilder builder;
		private LocalDataManager localDataManager;
		private DataPacket iapData;

		public InAppPurchaseService(ConfigurationBuilder builder, LocalDataManager localDataManager, DataPacket iapData)
		{
			this.builder = builder;
			this.localDataManager = localDataManager;
			this.iapData = iapData;
		}

		public Product GetProductById(string productId)
		{
			throw new System.NotImplementedException();
		}

		public void BuyProductID(string productId, InAppPurchaseHandler callback)
		{
			throw new System.NotImplementedException();
		}
	}
}
