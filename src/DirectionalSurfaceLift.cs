namespace Game {
	/// <summary>
	/// A surface lift that moves in a set direction.
	/// </summary>
	public class DirectionalSurfaceLift : SurfaceLift {
	}
}
