namespace Game
{
	/// <summary>
	/// Shows an arrow button where the pushable will land; a tap on it builds the push command.
	/// </summary>
	public class PushInput : IPuzzleInput
	{
		private readonly Player player;
		private readonly Node pushable;
		private readonly Node destination;
		private readonly LevelGraph graph;
		private readonly ArrowInputHelper inputHelper;

		public PushInput(Player player, Node pushable, Node destination, LevelGraph graph)
		{
			this.player = player;
			this.pushable = pushable;
			this.destination = destination;
			this.graph = graph;
			inputHelper = new ArrowInputHelper(pushable, destination);
		}

		public void Dispose()
		{
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand()
		{
			if (inputHelper.InputReceived)
			{
				return new PushCommand(player, pushable, destination, graph);
			}
			return null;
		}
	}
}
