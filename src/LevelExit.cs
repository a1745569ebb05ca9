namespace Game {
	/// <summary>
	/// The surface that ends the level when the player stands on it.
	/// </summary>
	public class LevelExit : Surface {
	}
}
