namespace Game {
	/// <summary>
	/// Spilt oil that burns.
	/// </summary>
	public class OilSpill : PuzzleElement, IFlammable {
	}
}
