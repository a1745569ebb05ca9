using UnityEngine;

namespace Game {
	/// <summary>
	/// A belt that carries what stands on it one step in its current direction while running.
	/// </summary>
	public interface IConveyor {
		bool IsRunning { get; }
		Vector3 CurrentDirection { get; }
		void ResetDirection();
	}
}
