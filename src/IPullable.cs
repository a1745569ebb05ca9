namespace Game {
	/// <summary>
	/// An element the player can pull.
	/// </summary>
	public interface IPullable {
	}
}
