using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a walk toward each neighbouring surface at the player's height. Water is entered and
	/// left by its own moves, and a player in a vehicle drives instead.
	/// </summary>
	public class WalkRule : LinkRule {
		public WalkRule(Player player, LevelGraph graph) : base(player, graph, (p, links) => new WalkInput(p, links)) {
		}

		protected override int Kind(Node source, Node destination) {
			return Mathf.Abs(destination.SurfacePosition.y - source.SurfacePosition.y) < SAME_HEIGHT
				&& !source.SourceElement.IsSwimmable() && !destination.SourceElement.IsSwimmable() ? 0 : -1;
		}
	}
}
