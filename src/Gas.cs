namespace Game {
	/// <summary>
	/// Gas from a pipe that burns.
	/// </summary>
	public class Gas : PuzzleElement, IFlammable {
	}
}
