namespace Game {
	/// <summary>
	/// A cell of water; the player swims at its top.
	/// </summary>
	public class Water : PuzzleElement, ISurface, ISwimmable {
	}
}
