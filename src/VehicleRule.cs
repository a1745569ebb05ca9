using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// While the player is in a vehicle: drive it one node forward or back onto a free surface, or
	/// get out through a door onto the free surface beside it.
	/// </summary>
	public class VehicleRule : IPuzzleRule {
		private readonly Player player;
		private readonly LevelGraph graph;

		public VehicleRule(Player player, LevelGraph graph) {
			this.player = player;
			this.graph = graph;
		}

		public void Evaluate() {
		}

		public List<IPuzzleInput> GetInput() {
			var inputs = new List<IPuzzleInput>();
			var vehicle = player.CurrentVehicle as PuzzleElement;
			if (vehicle == null) {
				return inputs;
			}
			AddDrive(inputs, vehicle.Position + vehicle.transform.forward, true);
			AddDrive(inputs, vehicle.Position - vehicle.transform.forward, false);
			foreach (var exit in graph.GetNodes<VehicleEntrance>(entrance => entrance.Vehicle == player.CurrentVehicle)) {
				var target = graph.FreeSurfaceAt(((VehicleEntrance)exit.SourceElement).OutsidePosition);
				if (target != null) {
					inputs.Add(new ExitVehicleInput(player, graph, exit, target));
				}
			}
			return inputs;
		}

		private void AddDrive(List<IPuzzleInput> inputs, Vector3 position, bool forward) {
			var target = graph.FreeSurfaceAt(position);
			if (target != null) {
				inputs.Add(new MoveVehicleInput(player, graph, target, forward));
			}
		}
	}
}
