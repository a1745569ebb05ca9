// Stand-in for the Unity engine: PointerEventData (where a pointer event happened).
namespace UnityEngine.EventSystems {
	public class PointerEventData {
		public Vector2 position { get; set; }
	}
}
