// Stand-in for the Unity engine (Unity IAP): the store configuration the game's purchase service is built with.
namespace UnityEngine.Purchasing {
	public class ConfigurationBuilder {
	}
}
