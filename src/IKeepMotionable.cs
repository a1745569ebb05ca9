namespace Game {
	/// <summary>
	/// An element that keeps moving after a push, as on ice.
	/// </summary>
	public interface IKeepMotionable {
	}
}
