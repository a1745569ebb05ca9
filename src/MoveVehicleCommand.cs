namespace Game {
	/// <summary>
	/// Drives the player's vehicle to the target node, forward or backward.
	/// </summary>
	public class MoveVehicleCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly LevelGraph graph;
		private readonly Node targetNode;
		private readonly bool forward;

		public MoveVehicleCommand(Player player, LevelGraph graph, Node targetNode, bool forward) {
			this.player = player;
			this.graph = graph;
			this.targetNode = targetNode;
			this.forward = forward;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
