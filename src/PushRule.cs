using System.Collections.Generic;
using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a push for each pushable standing beside the player at the player's height, when the
	/// cell beyond it has a surface at most as high as the pushable's base and nothing else in the
	/// way. A lower surface there means the pushable falls onto it.
	/// </summary>
	public class PushRule : IPuzzleRule {
		private const float TOLERANCE = 0.1f;

		private readonly Player player;
		private readonly LevelGraph graph;

		public PushRule(Player player, LevelGraph graph) {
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
			foreach (var pushable in graph.GetNearby<IPushable>(source, false, false)) {
				if (Mathf.Abs(pushable.Position.y - source.SurfacePosition.y) > TOLERANCE) {
					continue;
				}
				var target = pushable.Position + (pushable.Position - source.SurfacePosition).xoz();
				var destination = FindLanding(pushable, target);
				if (destination != null) {
					inputs.Add(new PushInput(player, pushable, destination, graph));
				}
			}
			return inputs;
		}

		/// <summary>
		/// The highest node in the target's column below the pushable's top; null unless it is a
		/// surface no higher than the pushable's base.
		/// </summary>
		private Node FindLanding(Node pushable, Vector3 target) {
			Node top = null;
			foreach (var node in graph.Nodes) {
				var offset = node.Position - target;
				if (node == pushable || Mathf.Abs(offset.x) > TOLERANCE || Mathf.Abs(offset.z) > TOLERANCE || node.Position.y >= pushable.SurfacePosition.y) {
					continue;
				}
				if (top == null || node.SurfacePosition.y > top.SurfacePosition.y) {
					top = node;
				}
			}
			if (top == null || !(top.SourceElement is ISurface) || top.SurfacePosition.y > target.y + TOLERANCE) {
				return null;
			}
			return top;
		}
	}
}
