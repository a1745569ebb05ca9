using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers to gather the data of each data point beside the player not yet gathered.
	/// </summary>
	public class GatherDataRule : ButtonRule<IDataPoint> {
		public GatherDataRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override bool Accepts(IDataPoint dataPoint) {
			return !dataPoint.Gathered;
		}

		protected override void AddButtons(Node node, List<IPuzzleInput> inputs) {
			inputs.Add(new GatherDataInput(player, graph, node));
		}
	}
}
