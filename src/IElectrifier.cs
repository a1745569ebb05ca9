using UnityEngine;

namespace Game {
	/// <summary>
	/// A source of current, live at its contact point while on.
	/// </summary>
	public interface IElectrifier {
		bool IsOn { get; set; }
		Vector3 ContactPoint { get; }
	}
}
