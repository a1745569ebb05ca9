// Stand-in for the Unity engine (Unity IAP): a store module handed to the configuration.
namespace UnityEngine.Purchasing {
	public interface IPurchasingModule {
	}
}
