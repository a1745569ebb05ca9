namespace Game {
	/// <summary>
	/// A lantern to carry and throw to set flammables alight.
	/// </summary>
	public class Lantern : Collectible {
	}
}
