namespace Game
{
	/// <summary>
	/// Shows a hit button on a hittable; a tap on it builds the hit command.
	/// </summary>
	public class HitInput : IPuzzleInput
	{
		private readonly Player player;
		private readonly Node hittable;
		private readonly LevelGraph graph;
		private readonly HitInputHelper inputHelper;

		public HitInput(Player player, Node hittable, LevelGraph graph)
		{
			this.player = player;
			this.hittable = hittable;
			this.graph = graph;
			inputHelper = new HitInputHelper(player, hittable);
		}

		public void Dispose()
		{
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand()
		{
			if (inputHelper.InputReceived)
			{
				return new HitCommand(player, hittable, graph);
			}
			return null;
		}
	}
}
