namespace Game {
	/// <summary>
	/// An element that can float on water; its animator plays along when the player steps on or off.
	/// </summary>
	public interface IFloatable : IAnimated {
		bool IsFloating { get; }
	}
}
