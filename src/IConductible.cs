namespace Game {
	/// <summary>
	/// An element that draws lightning to it.
	/// </summary>
	public interface IConductible {
	}
}
