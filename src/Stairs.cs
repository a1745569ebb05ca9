namespace Game {
	/// <summary>
	/// A flight of stairs, a surface node per step.
	/// </summary>
	public class Stairs : MultiNodePuzzleElement, ISurface {
	}
}
