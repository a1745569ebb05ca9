using Sticky.Utils.Events;
using UnityEngine;

namespace Game {
	/// <summary>
	/// One step of a solution: the command, where the player stood, and where it went or what it
	/// used. Raised by each command as it starts.
	/// </summary>
	[System.Serializable]
	public class HintEntry : IEvent {
		public string Command;
		public Vector3 TargetPosition;

		public HintEntry(string command, Vector3 sourcePosition, Vector3 targetPosition = default(Vector3), Vector3 gizmoPosition = default(Vector3)) {
			Command = command;
			TargetPosition = targetPosition;
		}
	}
}
