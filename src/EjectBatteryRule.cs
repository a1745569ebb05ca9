using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers the eject button at the control beside the player when its bay holds a battery.
	/// </summary>
	public class EjectBatteryRule : ButtonRule<BatteryBayControl> {
		public EjectBatteryRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override bool Accepts(BatteryBayControl control) {
			return control.Bay.IsOn;
		}

		protected override void AddButtons(Node node, List<IPuzzleInput> inputs) {
			inputs.Add(new EjectBatteryInput(player, graph, node));
		}
	}
}
