namespace Game {
	/// <summary>
	/// A vehicle the player can ride.
	/// </summary>
	public interface IVehicle {
	}
}
