namespace Game {
	/// <summary>
	/// A bus the player rides.
	/// </summary>
	public class Bus : PuzzleElement, IVehicle {
	}
}
