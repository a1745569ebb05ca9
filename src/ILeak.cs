namespace Game {
	/// <summary>
	/// An element that lets water out when broken.
	/// </summary>
	public interface ILeak {
		bool IsPotentialLeak { get; }
	}
}
