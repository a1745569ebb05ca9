namespace Game {
	/// <summary>
	/// A switch the player turns by hand.
	/// </summary>
	public interface IManipulableSwitch {
		bool IsOn { get; set; }
		bool FirstTimeUse { get; set; }
	}
}
