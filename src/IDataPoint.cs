namespace Game {
	/// <summary>
	/// A place where the player gathers data, once.
	/// </summary>
	public interface IDataPoint {
		bool Gathered { get; set; }
	}
}
