namespace Game
{
	/// <summary>
	/// A cart that can be moved around the level like a box.
	/// </summary>
	public class ShoppingCart : PuzzleElement, IConductible
	{
	}
}
