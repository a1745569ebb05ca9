using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Base of the rules for objects around the player: they give inputs only while the player is
	/// on foot and out of the water.
	/// </summary>
	public abstract class InteractionRule : IPuzzleRule {
		protected const float TOLERANCE = 0.1f;

		protected readonly Player player;
		protected readonly LevelGraph graph;

		protected InteractionRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
		}

		public List<IPuzzleInput> GetInput() {
			var inputs = new List<IPuzzleInput>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle == null && !source.SourceElement.IsSwimmable()) {
				AddInputs(source, inputs);
			}
			return inputs;
		}

		protected abstract void AddInputs(Node source, List<IPuzzleInput> inputs);

		/// <summary>
		/// The T nodes in the four cells beside the source that stand at its surface height.
		/// </summary>
		protected IEnumerable<Node> Beside<T>(Node source) {
			foreach (var node in graph.GetNearby<T>(source, false, false)) {
				if (Mathf.Abs(node.Position.y - source.SurfacePosition.y) < TOLERANCE) {
					yield return node;
				}
			}
		}
	}
}
