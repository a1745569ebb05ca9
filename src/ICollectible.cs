namespace Game {
	/// <summary>
	/// An item the player can carry in the inventory.
	/// </summary>
	public interface ICollectible {
		bool IsCollected { get; set; }
	}
}
