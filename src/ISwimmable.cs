namespace Game {
	/// <summary>
	/// Water the player swims in.
	/// </summary>
	public interface ISwimmable {
	}
}
