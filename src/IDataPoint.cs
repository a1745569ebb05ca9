namespace Game {
	/// <summary>
	/// A place where the player gathers data.
	/// </summary>
	public interface IDataPoint {
	}
}
