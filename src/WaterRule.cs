namespace Game {
	/// <summary>
	/// Offers entering water from a neighbouring surface, swimming from water to water, and
	/// climbing out of the water. A player in a vehicle drives instead.
	/// </summary>
	public class WaterRule : LinkRule {
		public WaterRule(Player player, LevelGraph graph) : base(player, graph, (p, links) => new EnterWaterInput(p, links),
			(p, links) => new SwimInput(p, links), (p, links) => new ExitWaterInput(p, links)) {
		}

		protected override int Kind(Node source, Node destination) {
			var inWater = source.SourceElement.IsSwimmable();
			if (destination.SourceElement.IsSwimmable()) {
				return inWater ? 1 : 0;
			}
			return inWater ? 2 : -1;
		}
	}
}
