using System.Collections.Generic;
using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a fall toward each neighbouring column whose top is a surface more than a step below
	/// the player. The graph links nothing that far apart, so the rule makes the links itself.
	/// </summary>
	public class FallRule : IPuzzleRule {
		private const float TOLERANCE = 0.1f;

		private readonly Player player;
		private readonly LevelGraph graph;
		private List<Link> links = new List<Link>();

		public FallRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
			links = new List<Link>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null || source.SourceElement.IsSwimmable()) {
				return;
			}
			var nearby = graph.GetNearby<PuzzleElement>(source, false, false);
			for (int i = 0; i < nearby.Count; i++) {
				var destination = nearby[i];
				var offset = destination.SurfacePosition - source.SurfacePosition;
				if (destination.SourceElement is ISurface && destination.SourceElement.IsLinkable && -offset.y > LevelGraph.MAX_LINK_HEIGHT + LevelGraph.TOLERANCE
					&& offset.xoz().sqrMagnitude > 0.25f && !nearby.Exists(other => IsOnTop(other, destination))) {
					links.Add(new Link(source, destination));
				}
			}
		}

		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var inputs = new List<IPuzzleInput>();
			if (links.Count > 0) {
				inputs.Add(new FallInput(player, links));
			}
			return inputs;
		}

		/// <summary>
		/// Whether a blocking element's top stands higher in the node's column.
		/// </summary>
		private static bool IsOnTop(Node other, Node node) {
			var offset = other.SurfacePosition - node.SurfacePosition;
			return other.SourceElement.IsBlocking && offset.y > TOLERANCE && offset.xoz().sqrMagnitude < TOLERANCE * TOLERANCE;
		}
	}
}
