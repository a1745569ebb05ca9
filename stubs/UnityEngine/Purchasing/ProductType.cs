// Stand-in for the Unity engine (Unity IAP): the kinds of store product.
namespace UnityEngine.Purchasing {
	public enum ProductType {
		NonConsumable
	}
}
