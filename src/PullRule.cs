using System.Collections.Generic;
using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a pull for each pullable standing beside the player at the player's height, when the
	/// player can step back, away from it, onto a surface at the same height.
	/// </summary>
	public class PullRule : IPuzzleRule {
		private const float TOLERANCE = 0.1f;

		private readonly Player player;
		private readonly LevelGraph graph;

		public PullRule(Player player, LevelGraph graph) {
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
			var links = graph.GetLinksFrom(source);
			foreach (var pullable in graph.GetNearby<IPullable>(source, false, false)) {
				var box = pullable.SourceElement as Box;
				if ((box != null && !box.CanBePulled) || Mathf.Abs(pullable.Position.y - source.SurfacePosition.y) > TOLERANCE) {
					continue;
				}
				var back = source.SurfacePosition - (pullable.Position - source.SurfacePosition).xoz();
				foreach (var link in links) {
					var farNode = link.Other(source);
					if ((farNode.SurfacePosition - back).sqrMagnitude < TOLERANCE * TOLERANCE && !farNode.SourceElement.IsSwimmable()) {
						inputs.Add(new PullInput(pullable, player, farNode, graph));
					}
				}
			}
			return inputs;
		}
	}
}
