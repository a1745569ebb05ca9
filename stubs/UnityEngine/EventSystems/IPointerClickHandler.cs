// Stand-in for the Unity engine: IPointerClickHandler (receives Host.Tap clicks).
namespace UnityEngine.EventSystems {
	public interface IPointerClickHandler : IEventSystemHandler {
		void OnPointerClick(PointerEventData eventData);
	}
}
