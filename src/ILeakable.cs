namespace Game {
	/// <summary>
	/// An element that can leak.
	/// </summary>
	public interface ILeakable {
	}
}
