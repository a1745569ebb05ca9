namespace Game {
	/// <summary>
	/// Drops the player across a link to a lower surface.
	/// </summary>
	public class FallCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Link link;

		public FallCommand(Player player, Link link) {
			this.player = player;
			this.link = link;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
