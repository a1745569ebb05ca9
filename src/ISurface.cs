namespace Game {
	/// <summary>
	/// An element whose top a character or an object can stand on; the level graph links these.
	/// </summary>
	public interface ISurface {
	}
}
