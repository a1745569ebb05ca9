namespace Game {
	/// <summary>
	/// A robot that follows the player.
	/// </summary>
	public class FollowingRobot : PuzzleElement, IFollowPlayer {
	}
}
