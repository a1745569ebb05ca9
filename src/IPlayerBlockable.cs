namespace Game {
	/// <summary>
	/// An element that can be switched to keep the player off.
	/// </summary>
	public interface IPlayerBlockable {
		void SetBlocking(bool to);
	}
}
