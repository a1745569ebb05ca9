using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a climb toward each neighbouring surface a step higher or lower. Stairs and water
	/// are entered and left by their own moves, and a player in a vehicle drives instead.
	/// </summary>
	public class ClimbRule : IPuzzleRule {
		/// <summary>
		/// Surfaces closer in height than this count as level.
		/// </summary>
		private const float SAME_HEIGHT = 0.1f;

		private readonly Player player;
		private readonly LevelGraph graph;
		private List<Link> links = new List<Link>();

		public ClimbRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		/// <summary>
		/// Collects the climb links from the player's current node; the graph links nothing more
		/// than a step apart.
		/// </summary>
		public void Evaluate() {
			links = new List<Link>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null || IsStairsOrWater(source)) {
				return;
			}
			var candidates = graph.GetLinksFrom(source);
			for (int i = 0; i < candidates.Count; i++) {
				var destination = candidates[i].Other(source);
				if (Mathf.Abs(destination.SurfacePosition.y - source.SurfacePosition.y) >= SAME_HEIGHT && !IsStairsOrWater(destination)) {
					links.Add(candidates[i]);
				}
			}
		}

		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var inputs = new List<IPuzzleInput>();
			if (links.Count > 0) {
				inputs.Add(new ClimbInput(player, links));
			}
			return inputs;
		}

		private static bool IsStairsOrWater(Node node) {
			return node.SourceElement is Stairs || node.SourceElement.IsSwimmable();
		}
	}
}
