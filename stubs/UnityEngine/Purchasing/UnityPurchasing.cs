// Stand-in for the Unity engine (Unity IAP): the entry that starts the store.
namespace UnityEngine.Purchasing {
	public static class UnityPurchasing {
		internal static bool succeedNextPurchase;

		/// <summary>
		/// The stand-in store initializes at once and successfully, with the builder's products.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			StandInStoreController controller = new StandInStoreController(listener, builder);
			listener.OnInitialized(controller, controller);
		}

		/// <summary>
		/// For tests only (nothing in the game calls it): the next purchase is paid.
		/// </summary>
		public static void SucceedNextPurchaseForTest() {
			succeedNextPurchase = true;
		}
	}
}
