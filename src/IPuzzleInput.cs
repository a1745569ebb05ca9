namespace Game {
	/// <summary>
	/// Waits for a swipe or tap and then gives a command; null until then.
	/// </summary>
	public interface IPuzzleInput : System.IDisposable {
		IPuzzleCommand GetCommand();
	}
}
