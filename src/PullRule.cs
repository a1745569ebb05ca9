using System.Collections.Generic;
using Swizzle;

namespace Game {
	/// <summary>
	/// Offers a pull for each pullable standing beside the player at the player's height, when the
	/// player can step back, away from it, onto a surface at the same height.
	/// </summary>
	public class PullRule : InteractionRule {
		public PullRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddInputs(Node source, List<IPuzzleInput> inputs) {
			var links = graph.GetLinksFrom(source);
			foreach (var pullable in Beside<IPullable>(source)) {
				var box = pullable.SourceElement as Box;
				if (box != null && !box.CanBePulled) {
					continue;
				}
				var back = source.SurfacePosition - (pullable.Position - source.SurfacePosition).xoz();
				foreach (var link in links) {
					var farNode = link.Other(source);
					if ((farNode.SurfacePosition - back).sqrMagnitude < TOLERANCE * TOLERANCE && !farNode.SourceElement.IsSwimmable()) {
						inputs.Add(new PullInput(pullable, player, farNode, graph));
					}
				}
			}
		}
	}
}
