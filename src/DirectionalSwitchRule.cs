using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers a left and a right button at each directional switch beside the player.
	/// </summary>
	public class DirectionalSwitchRule : ButtonRule<IDirectionalSwitch> {
		public DirectionalSwitchRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddButtons(Node node, List<IPuzzleInput> inputs) {
			inputs.Add(new DirectionalSwitchInput(player, graph, node, DirectionCommand.Left));
			inputs.Add(new DirectionalSwitchInput(player, graph, node, DirectionCommand.Right));
		}
	}
}
