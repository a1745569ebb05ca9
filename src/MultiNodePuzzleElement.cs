using UnityEngine;

namespace Game {
	/// <summary>
	/// An element with several surface nodes, such as a flight of stairs. Each offset is a node's
	/// surface point from the element's base centre, in the element's local axes.
	/// </summary>
	public class MultiNodePuzzleElement : PuzzleElement {
		[SerializeField]
		private Vector3[] nodeOffsets;

		public int NodeCount => nodeOffsets.Length;

		public Vector3 GetNodeSurfacePosition(int index) {
			return Position + transform.rotation * nodeOffsets[index];
		}
	}
}
