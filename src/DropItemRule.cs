using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// While the player holds a plank, offers to lay it across a gap: at the player's height in each
	/// cell beside the player where nothing stands at that height and a surface at that height lies
	/// beyond.
	/// </summary>
	public class DropItemRule : InteractionRule {
		private static readonly Vector3[] directions = { Vector3.forward, Vector3.back, Vector3.left, Vector3.right };

		public DropItemRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddInputs(Node source, List<IPuzzleInput> inputs) {
			var plank = player.Inventory.Get<Plank>();
			if (plank == null) {
				return;
			}
			var positions = new List<Vector3>();
			foreach (var direction in directions) {
				var spot = source.SurfacePosition + direction;
				var beyond = graph.FindNearest<ISurface>(spot + direction);
				if (IsFree(spot) && beyond != null && (beyond.SurfacePosition - spot - direction).sqrMagnitude < TOLERANCE * TOLERANCE) {
					positions.Add(spot);
				}
			}
			if (positions.Count > 0) {
				inputs.Add(new DropItemInput(player, plank, positions));
			}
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
