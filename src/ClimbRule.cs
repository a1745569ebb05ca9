using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a climb toward each neighbouring surface a step higher or lower; the graph links
	/// nothing more than a step apart. Stairs and water are entered and left by their own moves,
	/// and a player in a vehicle drives instead.
	/// </summary>
	public class ClimbRule : LinkRule {
		public ClimbRule(Player player, LevelGraph graph) : base(player, graph, (p, links) => new ClimbInput(p, links)) {
		}

		protected override int Kind(Node source, Node destination) {
			return Mathf.Abs(destination.SurfacePosition.y - source.SurfacePosition.y) >= SAME_HEIGHT
				&& !IsStairsOrWater(source) && !IsStairsOrWater(destination) ? 0 : -1;
		}

		private static bool IsStairsOrWater(Node node) {
			return node.SourceElement is Stairs || node.SourceElement.IsSwimmable();
		}
	}
}
