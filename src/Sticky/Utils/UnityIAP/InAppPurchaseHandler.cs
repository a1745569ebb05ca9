using UnityEngine.Purchasing;

namespace Sticky.Utils.UnityIAP
{
	/// <summary>
	/// The answer to a purchase: errorCode says why an unsuccessful one failed.
	/// </summary>
	public delegate void InAppPurchaseHandler(bool success, Product product, string errorCode);
}
