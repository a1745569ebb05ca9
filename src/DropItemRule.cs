using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// While the player holds a plank, offers to lay it across a gap: at the player's height in each
	/// cell beside the player where nothing stands at that height and a surface at that height lies
	/// beyond.
	/// </summary>
	public class DropItemRule : IPuzzleRule {
		private const float TOLERANCE = 0.1f;

		private static readonly Vector3[] directions = { Vector3.forward, Vector3.back, Vector3.left, Vector3.right };

		private readonly Player player;
		private readonly LevelGraph graph;

		public DropItemRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
		}

		public List<IPuzzleInput> GetInput() {
			var inputs = new List<IPuzzleInput>();
			var plank = player.Inventory.Get<Plank>();
			if (plank == null || player.CurrentVehicle != null || player.CurrentNode.SourceElement.IsSwimmable()) {
				return inputs;
			}
			var positions = new List<Vector3>();
			foreach (var direction in directions) {
				var spot = player.CurrentNode.SurfacePosition + direction;
				var beyond = graph.FindNearest<ISurface>(spot + direction);
				if (IsFree(spot) && beyond != null && (beyond.SurfacePosition - spot - direction).sqrMagnitude < TOLERANCE * TOLERANCE) {
					positions.Add(spot);
				}
			}
			if (positions.Count > 0) {
				inputs.Add(new DropItemInput(player, plank, positions));
			}
			return inputs;
		}

		/// <summary>
		/// Free when no node in the spot's column reaches from below the spot up to its height.
		/// </summary>
		private bool IsFree(Vector3 spot) {
			foreach (var node in graph.Nodes) {
				var offset = node.Position - spot;
				if (Mathf.Abs(offset.x) < TOLERANCE && Mathf.Abs(offset.z) < TOLERANCE
					&& node.SurfacePosition.y > spot.y - TOLERANCE && node.Position.y < spot.y + 1f - TOLERANCE) {
					return false;
				}
			}
			return true;
		}
	}
}
