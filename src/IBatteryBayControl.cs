namespace Game {
	/// <summary>
	/// The control beside a battery bay, where the eject button is shown.
	/// </summary>
	public interface IBatteryBayControl : IGizmo {
	}
}
