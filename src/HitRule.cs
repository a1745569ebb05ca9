using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// While the player holds the hammer, offers a hit button for each hittable standing beside
	/// the player at the player's height.
	/// </summary>
	public class HitRule : IPuzzleRule {
		private readonly Player player;
		private readonly LevelGraph graph;

		public HitRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
		}

		public List<IPuzzleInput> GetInput() {
			var inputs = new List<IPuzzleInput>();
			var source = player.CurrentNode;
			if (!player.Inventory.Has<Hammer>() || player.CurrentVehicle != null || source.SourceElement.IsSwimmable()) {
				return inputs;
			}
			foreach (var hittable in graph.GetNearby<IHittable>(source, false, false)) {
				if (Mathf.Abs(hittable.Position.y - source.SurfacePosition.y) < 0.1f) {
					inputs.Add(new HitInput(player, hittable, graph));
				}
			}
			return inputs;
		}
	}
}
