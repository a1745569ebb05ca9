using UnityEngine;

namespace Game {
	/// <summary>
	/// A source of current, live at its contact point while on; a switch turns it on and off
	/// through IsOn.
	/// </summary>
	public interface IElectrifier {
		bool IsOn { get; set; }
		Vector3 ContactPoint { get; }
	}
}
