using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers a switch button at each switch beside the player.
	/// </summary>
	public class SwitchRule : ButtonRule<IManipulableSwitch> {
		public SwitchRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddButtons(Node node, List<IPuzzleInput> inputs) {
			inputs.Add(new SwitchInput(player, node));
		}
	}
}
