using UnityEngine;

namespace Game {
	/// <summary>
	/// The player's model in the level, placed where the player starts. Hidden while the player
	/// is out of sight, for example inside a vehicle.
	/// </summary>
	public class PlayerStartLocation : MonoBehaviour {
		public bool Hidden { get; set; }
	}
}
