using UnityEngine;

namespace Game {
	/// <summary>
	/// A deadly volume over its cell, up to its height, that does not keep anyone out.
	/// </summary>
	public class DeathBox : PuzzleElement, IDeathBox {
		public override bool IsBlocking => false;

		public Bounds BoundingBox => new Bounds(Position + Vector3.up * (height * 0.5f), new Vector3(1f, height, 1f));
	}
}
