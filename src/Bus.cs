namespace Game {
	/// <summary>
	/// A bus the player rides; its doors are VehicleEntrance children and it drives along its
	/// forward axis.
	/// </summary>
	public class Bus : AnimatedElement, IVehicle {
	}
}
