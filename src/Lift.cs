namespace Game {
	/// <summary>
	/// A lift that moves up and down.
	/// </summary>
	public class Lift : PuzzleElement {
	}
}
