using UnityEngine;

namespace Game {
	/// <summary>
	/// A cell of water; the player swims at its top. It carries current, and its box is its cell
	/// up to its height.
	/// </summary>
	public class Water : PuzzleElement, ISurface, ISwimmable, IElectrifiable {
		public bool Electrified { get; set; }

		public Bounds CurrentBox => new Bounds(Position + Vector3.up * (height * 0.5f), new Vector3(1f, height, 1f));
	}
}
