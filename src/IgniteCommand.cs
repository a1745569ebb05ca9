namespace Game {
	/// <summary>
	/// Sets a flammable node on fire.
	/// </summary>
	public class IgniteCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node flammable;

		public IgniteCommand(Player player, Node flammable) {
			this.player = player;
			this.flammable = flammable;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
