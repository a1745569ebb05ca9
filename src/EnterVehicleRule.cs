using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers to enter a vehicle through a door whose outside is the player's node.
	/// </summary>
	public class EnterVehicleRule : ButtonRule<VehicleEntrance> {
		public EnterVehicleRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override bool Accepts(VehicleEntrance entrance) {
			return (entrance.OutsidePosition - player.CurrentNode.SurfacePosition).sqrMagnitude < 0.25f;
		}

		protected override void AddButtons(Node node, List<IPuzzleInput> inputs) {
			inputs.Add(new EnterVehicleInput(player, graph, node));
		}
	}
}
