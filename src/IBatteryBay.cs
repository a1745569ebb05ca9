namespace Game {
	/// <summary>
	/// A bay that is on while a charger is docked in it.
	/// </summary>
	public interface IBatteryBay {
		bool IsOn { get; set; }
		ICharger Charger { get; set; }
	}
}
