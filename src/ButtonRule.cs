using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers the button inputs of the T elements beside the player's node and level with the
	/// surface the player stands on. A player in a vehicle gets none.
	/// </summary>
	public abstract class ButtonRule<T> : IPuzzleRule {
		private const float SAME_HEIGHT = 0.5f;

		protected readonly Player player;
		protected readonly LevelGraph graph;
		private List<Node> nodes = new List<Node>();

		protected ButtonRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
			nodes = new List<Node>();
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null) {
				return;
			}
			foreach (var node in graph.GetNearby<T>(source, false, false)) {
				if (Mathf.Abs(node.Position.y - source.SurfacePosition.y) < SAME_HEIGHT && Accepts((T)(object)node.SourceElement)) {
					nodes.Add(node);
				}
			}
		}

		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var inputs = new List<IPuzzleInput>();
			foreach (var node in nodes) {
				AddInputs(node, inputs);
			}
			return inputs;
		}

		protected virtual bool Accepts(T element) {
			return true;
		}

		protected abstract void AddInputs(Node node, List<IPuzzleInput> inputs);
	}
}
