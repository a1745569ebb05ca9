using System.Collections.Generic;
using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Offers a push for each pushable standing beside the player at the player's height, when the
	/// cell beyond it has a surface at most as high as the pushable's base and nothing else in the
	/// way. A lower surface there means the pushable falls onto it.
	/// </summary>
	public class PushRule : InteractionRule {
		public PushRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddInputs(Node source, List<IPuzzleInput> inputs) {
			foreach (var pushable in Beside<IPushable>(source)) {
				// A docked battery is hidden in its bay.
				if ((pushable.SourceElement as Box)?.CanBePulled == false) {
					continue;
				}
				var target = pushable.Position + (pushable.Position - source.SurfacePosition).xoz();
				var destination = FindLanding(pushable, target);
				if (destination != null) {
					inputs.Add(new PushInput(player, pushable, destination, graph));
				}
			}
		}

		/// <summary>
		/// The highest node in the target's column below the pushable's top; null unless it is a
		/// surface no higher than the pushable's base.
		/// </summary>
		private Node FindLanding(Node pushable, Vector3 target) {
			Node top = null;
			foreach (var node in graph.Nodes) {
				var offset = node.Position - target;
				if (node == pushable || Mathf.Abs(offset.x) > TOLERANCE || Mathf.Abs(offset.z) > TOLERANCE || node.Position.y >= pushable.SurfacePosition.y) {
					continue;
				}
				if (top == null || node.SurfacePosition.y > top.SurfacePosition.y) {
					top = node;
				}
			}
			if (top == null || !(top.SourceElement is ISurface) || top.SurfacePosition.y > target.y + TOLERANCE) {
				return null;
			}
			return top;
		}
	}
}
