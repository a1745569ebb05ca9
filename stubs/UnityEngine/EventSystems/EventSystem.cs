// Stand-in for the Unity engine: EventSystem (routes a host tap to the nearest clickable object on screen).
namespace UnityEngine.EventSystems {
	internal static class EventSystem {
		// A RectTransform's position is in screen pixels (an overlay canvas); other objects go through the fixed camera projection.
		internal static void Tap(Vector2 screenPosition) {
			IPointerClickHandler best = null;
			float bestDistance = float.MaxValue;
			foreach (Component c in Object.FindObjectsOfType<Component>()) {
				if (!(c is IPointerClickHandler handler) || c is Behaviour b && !b.isActiveAndEnabled) continue;
				Vector2 p = c.transform is RectTransform ? (Vector2)c.transform.position : Camera.Project(c.transform.position);
				float d = (p - screenPosition).sqrMagnitude;
				if (d < bestDistance) { bestDistance = d; best = handler; }
			}
			best?.OnPointerClick(new PointerEventData { position = screenPosition });
		}
	}
}
