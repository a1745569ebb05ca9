using UnityEngine;

namespace Game {
	/// <summary>
	/// A switch turned left or right by hand; it moves the receivers with its ID in its block.
	/// </summary>
	public class DirectionalSwitch : InteractiveElement, IDirectionalSwitch {
		[SerializeField]
		private int id;

		public int ID => id;

		public DirectionCommand PendingCommand { get; set; }

		public void ResetCommand() {
			PendingCommand = DirectionCommand.None;
		}
	}
}
