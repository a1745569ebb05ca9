namespace Game {
	/// <summary>
	/// An element the player can push; it animates along with the player.
	/// </summary>
	public interface IPushable : IAnimated {
	}
}
