using UnityEngine.Purchasing;

namespace Sticky.Utils.UnityIAP
{
	public static class InAppPurchaseServiceFactory
	{
		/// <summary>
		/// The store configuration with the studio's default product catalog.
		/// </summary>
		public static ConfigurationBuilder GetDefaultCatalog()
		{
			throw new System.NotImplementedException();
		}
	}
}
