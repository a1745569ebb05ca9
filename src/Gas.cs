namespace Game {
	/// <summary>
	/// Gas from a pipe that burns; the pipe keeps it burning.
	/// </summary>
	public class Gas : Flammable {
	}
}
