using Game;
using UnityEngine.Purchasing;

namespace Sticky.Utils.UnityIAP
{
	public static class InAppPurchaseServiceFactory
	{
		/// <summary>
		/// The store configuration with the studio's default product catalog: the full-game unlock
		/// of every pricing configuration.
		/// </summary>
		public static ConfigurationBuilder GetDefaultCatalog()
		{
			var builder = new ConfigurationBuilder();
			foreach (string productId in ProductIdConstants.PRODUCT_UNLOCK_FULL_GAME)
			{
				builder.AddProduct(productId, ProductType.NonConsumable);
			}
			return builder;
		}
	}
}
