namespace Game {
	/// <summary>
	/// A heavy tool to carry and break glass, ice and stone with.
	/// </summary>
	public class Hammer : Collectible {
	}
}
