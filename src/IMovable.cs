using UnityEngine;

namespace Game {
	/// <summary>
	/// Something that moves over the level and may keep moving.
	/// </summary>
	public interface IMovable {
		Vector3 Momentum { get; set; }
		bool HasMomentum { get; }
	}
}
