using UnityEngine;

namespace Game {
	/// <summary>
	/// A metal crate: it carries current, and its box is its cell up to its height.
	/// </summary>
	public class MetalBox : Box, IElectrifiable {
		public bool Electrified { get; set; }

		public Bounds CurrentBox => new Bounds(Position + Vector3.up * (height * 0.5f), new Vector3(1f, height, 1f));
	}
}
