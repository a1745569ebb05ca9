using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// While the player holds the hammer, offers a hit button for each hittable standing beside
	/// the player at the player's height.
	/// </summary>
	public class HitRule : InteractionRule {
		public HitRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddInputs(Node source, List<IPuzzleInput> inputs) {
			if (!player.Inventory.Has<Hammer>()) {
				return;
			}
			foreach (var hittable in Beside<IHittable>(source)) {
				inputs.Add(new HitInput(player, hittable, graph));
			}
		}
	}
}
