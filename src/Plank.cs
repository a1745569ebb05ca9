namespace Game {
	/// <summary>
	/// A plank to carry and lay down as a surface to walk on.
	/// </summary>
	public class Plank : Collectible, ISurface {
	}
}
