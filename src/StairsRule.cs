namespace Game {
	/// <summary>
	/// Offers stepping onto stairs from a neighbouring surface, from stairs to stairs, and off the
	/// stairs. Links to or from water are the water's moves.
	/// </summary>
	public class StairsRule : LinkRule {
		public StairsRule(Player player, LevelGraph graph) : base(player, graph, (p, links) => new EnterStairsInput(p, links),
			(p, links) => new TraverseStairsInput(p, links), (p, links) => new ExitStairsInput(p, links)) {
		}

		protected override int Kind(Node source, Node destination) {
			var onStairs = source.SourceElement is Stairs;
			if (source.SourceElement.IsSwimmable()) {
				return -1;
			}
			if (destination.SourceElement is Stairs) {
				return onStairs ? 1 : 0;
			}
			return onStairs && !destination.SourceElement.IsSwimmable() ? 2 : -1;
		}
	}
}
