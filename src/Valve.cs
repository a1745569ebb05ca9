namespace Game {
	/// <summary>
	/// A valve the player turns by hand.
	/// </summary>
	public class Valve : InteractiveElement, IManipulableSwitch {
		public bool IsOn { get; set; }

		public bool FirstTimeUse { get; set; } = true;
	}
}
