namespace Game {
	/// <summary>
	/// Takes the player out of the vehicle through an exit onto the target node.
	/// </summary>
	public class ExitVehicleCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly LevelGraph graph;
		private readonly Node vehicleExit;
		private readonly Node target;

		public ExitVehicleCommand(Player player, LevelGraph graph, Node vehicleExit, Node target) {
			this.player = player;
			this.graph = graph;
			this.vehicleExit = vehicleExit;
			this.target = target;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
