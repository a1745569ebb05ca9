// Stand-in for the Unity engine: IEventSystemHandler (marker of UI event receivers).
namespace UnityEngine.EventSystems {
	public interface IEventSystemHandler {
	}
}
