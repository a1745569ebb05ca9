using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers a collect button for each item not yet collected that lies beside the player or in
	/// the player's column, from the player's height up to one unit above it.
	/// </summary>
	public class CollectRule : InteractionRule {
		public CollectRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddInputs(Node source, List<IPuzzleInput> inputs) {
			foreach (var item in graph.GetNearby<ICollectible>(source, false, true)) {
				var height = item.Position.y - source.SurfacePosition.y;
				if (item != source && !((ICollectible)item.SourceElement).IsCollected && height > -TOLERANCE && height < 1f + TOLERANCE) {
					inputs.Add(new CollectInput(player, item));
				}
			}
		}
	}
}
