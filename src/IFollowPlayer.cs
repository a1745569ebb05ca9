namespace Game {
	/// <summary>
	/// Something that follows the player around the level.
	/// </summary>
	public interface IFollowPlayer {
	}
}
