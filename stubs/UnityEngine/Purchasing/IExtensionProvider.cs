// Stand-in for the Unity engine (Unity IAP): the store-specific extensions handed over at initialization.
namespace UnityEngine.Purchasing {
	public interface IExtensionProvider {
	}
}
