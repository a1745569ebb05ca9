namespace Game {
	/// <summary>
	/// An element that can be set on fire.
	/// </summary>
	public interface IFlammable {
	}
}
