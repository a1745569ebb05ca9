namespace Game {
	/// <summary>
	/// An element that can explode.
	/// </summary>
	public interface IExplodeable {
	}
}
