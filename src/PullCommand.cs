namespace Game {
	/// <summary>
	/// Pulls an object; the far node is the one the input arrow points at.
	/// </summary>
	public class PullCommand : IPuzzleCommand {
		private readonly Node objectToPull;
		private readonly Player player;
		private readonly Node farNode;
		private readonly LevelGraph graph;

		public PullCommand(Node objectToPull, Player player, Node farNode, LevelGraph graph) {
			this.objectToPull = objectToPull;
			this.player = player;
			this.farNode = farNode;
			this.graph = graph;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			throw new System.NotImplementedException();
		}
	}
}
