namespace Game {
	/// <summary>
	/// A lift whose top is a surface to stand on.
	/// </summary>
	public class SurfaceLift : Lift, ISurface {
	}
}
