// Stand-in for the Unity engine (Unity IAP): the standard store module; the stand-in store behind it answers every purchase as unpaid.
namespace UnityEngine.Purchasing {
	public class StandardPurchasingModule : IPurchasingModule {
		private static StandardPurchasingModule instance;

		public static StandardPurchasingModule Instance() {
			return instance ?? (instance = new StandardPurchasingModule());
		}
	}
}
