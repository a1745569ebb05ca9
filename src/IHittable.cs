using UnityEngine;

namespace Game {
	/// <summary>
	/// An element the hammer can break; its front faces Forward.
	/// </summary>
	public interface IHittable {
		Vector3 Forward { get; }
	}
}
