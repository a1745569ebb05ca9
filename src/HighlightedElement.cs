using UnityEngine;

namespace Game {
	/// <summary>
	/// An element that shows its highlight object while its button is offered or a hint points at
	/// it; a level may leave the object out.
	/// </summary>
	public class HighlightedElement : PuzzleElement, IHighlighted {
		[SerializeField]
		private GameObject highlight;

		public void SetHighlightActive() {
			if (highlight) {
				highlight.SetActive(true);
			}
		}

		public void SetHighlightInactive() {
			if (highlight) {
				highlight.SetActive(false);
			}
		}
	}
}
