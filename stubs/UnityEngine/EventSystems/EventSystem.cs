// Stand-in for the Unity engine: EventSystem (routes a host tap to the nearest clickable object under it on screen).
namespace UnityEngine.EventSystems {
	internal static class EventSystem {
		// How far from a clickable's position a tap still reaches it, in screen pixels: 0.4 of a grid cell.
		internal const float TapRadius = 0.4f * Camera.PixelsPerUnit;

		// A RectTransform's position is in screen pixels (an overlay canvas); other objects go through the fixed camera projection.
		// A tap farther than TapRadius from every clickable reaches nothing; of equally near ones, the last made (drawn on top) gets it.
		// An image (a panel) covers all that was made before it.
		internal static void Tap(Vector2 screenPosition) {
			IPointerClickHandler best = null;
			float bestDistance = TapRadius * TapRadius;
			foreach (Component c in Object.FindObjectsOfType<Component>()) {
				if (c is UI.Image panel && panel.isActiveAndEnabled) { best = null; bestDistance = TapRadius * TapRadius; }
				if (!(c is IPointerClickHandler handler) || c is Behaviour b && !b.isActiveAndEnabled) continue;
				Vector2 p = c.transform is RectTransform ? (Vector2)c.transform.position : Camera.Project(c.transform.position);
				float d = (p - screenPosition).sqrMagnitude;
				if (d <= bestDistance) { bestDistance = d; best = handler; }
			}
			best?.OnPointerClick(new PointerEventData { position = screenPosition });
		}
	}
}
