using UnityEngine;

namespace Game {
	/// <summary>
	/// A volume that kills the player inside it.
	/// </summary>
	public interface IDeathBox {
		Bounds BoundingBox { get; }
	}
}
