using UnityEngine;

namespace Game {
	/// <summary>
	/// One standing place of a puzzle element in the level graph. The positions are kept from the
	/// last UpdatePosition, so a moving element's node stays where it was until it is updated.
	/// </summary>
	public class Node {
		private readonly int index;

		/// <summary>
		/// The index picks the node of a multi-node element; single elements ignore it.
		/// </summary>
		public Node(PuzzleElement sourceElement, int index = 0) {
			SourceElement = sourceElement;
			this.index = index;
			UpdatePosition();
		}

		public PuzzleElement SourceElement { get; private set; }
		public Vector3 Position { get; private set; }
		public Vector3 SurfacePosition { get; private set; }

		/// <summary>
		/// Set when the node's links must be rebuilt at the next LevelGraph.RecomputeLinks.
		/// </summary>
		public bool Dirty { get; set; }

		public void UpdatePosition() {
			var multiNode = SourceElement as MultiNodePuzzleElement;
			if (multiNode != null) {
				SurfacePosition = multiNode.GetNodeSurfacePosition(index);
				Position = new Vector3(SurfacePosition.x, multiNode.Position.y, SurfacePosition.z);
			} else {
				Position = SourceElement.Position;
				SurfacePosition = SourceElement.SurfacePosition;
			}
		}

		/// <summary>
		/// Moves the element so that this node sits on the centre of its grid cell.
		/// </summary>
		public void Center() {
			var offset = new Vector3(Mathf.Round(Position.x) - Position.x, 0f, Mathf.Round(Position.z) - Position.z);
			SourceElement.BaseTransform.position += offset;
			UpdatePosition();
		}

		/// <summary>
		/// Turns the element about the vertical axis by the angle in degrees.
		/// </summary>
		public void Rotate(float angle) {
			var element = SourceElement.transform;
			element.rotation = Quaternion.AngleAxis(angle, Vector3.up) * element.rotation;
			UpdatePosition();
		}
	}
}
