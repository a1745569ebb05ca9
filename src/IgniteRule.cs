using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers to ignite each flammable beside the player that is not burning, while the player
	/// holds a lantern.
	/// </summary>
	public class IgniteRule : ButtonRule<IFlammable> {
		public IgniteRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override bool Accepts(IFlammable flammable) {
			return !flammable.IsBurning && player.Inventory.Has<Lantern>();
		}

		protected override void AddButtons(Node node, List<IPuzzleInput> inputs) {
			var lantern = (ICollectible)player.Inventory.Get<Lantern>().SourceElement;
			inputs.Add(new IgniteInput(player, lantern, new[] { node }, graph));
		}
	}
}
