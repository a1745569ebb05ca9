namespace Game {
	/// <summary>
	/// Collects an item into the player's inventory.
	/// </summary>
	public class PickUpCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node collectible;

		public PickUpCommand(Player player, Node collectible) {
			this.player = player;
			this.collectible = collectible;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
