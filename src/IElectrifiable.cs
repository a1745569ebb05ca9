using UnityEngine;

namespace Game {
	/// <summary>
	/// An element that carries current while an electrifier touches its box.
	/// </summary>
	public interface IElectrifiable {
		bool Electrified { get; set; }
		Bounds CurrentBox { get; }
	}
}
