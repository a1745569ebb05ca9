namespace Game {
	/// <summary>
	/// An element that can be slippery, such as ice.
	/// </summary>
	public interface ISlippery {
		bool IsSlippery { get; }
	}
}
