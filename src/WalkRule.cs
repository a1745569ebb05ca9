using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a walk toward each neighbouring surface at the player's height. Water is entered and
	/// left by its own moves, and a player in a vehicle drives instead.
	/// </summary>
	public class WalkRule : IPuzzleRule {
		/// <summary>
		/// Surfaces closer in height than this count as level.
		/// </summary>
		private const float SAME_HEIGHT = 0.1f;

		private readonly Player player;
		private readonly LevelGraph graph;
		private List<Link> links = new List<Link>();

		public WalkRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		/// <summary>
		/// Collects the walk links from the player's current node.
		/// </summary>
		public void Evaluate() {
			links = new List<Link>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null || source.SourceElement.IsSwimmable()) {
				return;
			}
			var candidates = graph.GetLinksFrom(source);
			for (int i = 0; i < candidates.Count; i++) {
				var destination = candidates[i].Other(source);
				if (Mathf.Abs(destination.SurfacePosition.y - source.SurfacePosition.y) < SAME_HEIGHT && !destination.SourceElement.IsSwimmable()) {
					links.Add(candidates[i]);
				}
			}
		}

		/// <summary>
		/// Evaluates again, since the player may have moved since the last evaluation.
		/// </summary>
		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var inputs = new List<IPuzzleInput>();
			if (links.Count > 0) {
				inputs.Add(new WalkInput(player, links));
			}
			return inputs;
		}
	}
}
