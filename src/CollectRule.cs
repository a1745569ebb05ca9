using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a collect button for each item not yet collected that lies beside the player or in
	/// the player's column, from the player's height up to one unit above it.
	/// </summary>
	public class CollectRule : IPuzzleRule {
		private readonly Player player;
		private readonly LevelGraph graph;

		public CollectRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
		}

		public List<IPuzzleInput> GetInput() {
			var inputs = new List<IPuzzleInput>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null || source.SourceElement.IsSwimmable()) {
				return inputs;
			}
			foreach (var item in graph.GetNearby<ICollectible>(source, false, true)) {
				var height = item.Position.y - source.SurfacePosition.y;
				if (item != source && !((ICollectible)item.SourceElement).IsCollected && height > -0.1f && height < 1.1f) {
					inputs.Add(new CollectInput(player, item));
				}
			}
			return inputs;
		}
	}
}
