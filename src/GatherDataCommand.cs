namespace Game {
	/// <summary>
	/// Gathers the data of a data node.
	/// </summary>
	public class GatherDataCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly LevelGraph graph;
		private readonly Node dataNode;

		public GatherDataCommand(Player player, LevelGraph graph, Node dataNode) {
			this.player = player;
			this.graph = graph;
			this.dataNode = dataNode;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
