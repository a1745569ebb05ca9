namespace Game {
	/// <summary>
	/// Moves the player across a link from the stairs onto a surface.
	/// </summary>
	public class ExitStairsCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Link link;

		public ExitStairsCommand(Player player, Link link) {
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
