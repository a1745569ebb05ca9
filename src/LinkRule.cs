using System;
using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// A move rule over the graph's links from the player's node: Kind sorts each link to one of
	/// the rule's inputs or leaves it out. A player in a vehicle drives instead.
	/// </summary>
	public abstract class LinkRule : IPuzzleRule {
		/// <summary>
		/// Surfaces closer in height than this count as level.
		/// </summary>
		protected const float SAME_HEIGHT = 0.1f;

		private readonly Player player;
		private readonly LevelGraph graph;
		private readonly Func<Player, List<Link>, IPuzzleInput>[] inputs;
		private List<Link>[] links;

		protected LinkRule(Player player, LevelGraph graph, params Func<Player, List<Link>, IPuzzleInput>[] inputs) {
			this.player = player;
			this.graph = graph;
			this.inputs = inputs;
		}

		public void Evaluate() {
			links = Array.ConvertAll(inputs, input => new List<Link>());
			var source = player.CurrentNode;
			if (player.CurrentVehicle != null) {
				return;
			}
			foreach (var link in graph.GetLinksFrom(source)) {
				var kind = Kind(source, link.Other(source));
				if (kind >= 0) {
					links[kind].Add(link);
				}
			}
		}

		/// <summary>
		/// Evaluates again, since the player may have moved since the last evaluation.
		/// </summary>
		public List<IPuzzleInput> GetInput() {
			Evaluate();
			var result = new List<IPuzzleInput>();
			for (int i = 0; i < inputs.Length; i++) {
				if (links[i].Count > 0) {
					result.Add(inputs[i](player, links[i]));
				}
			}
			return result;
		}

		/// <summary>
		/// The index of the input that the link to the destination goes to, or -1 to leave it out.
		/// </summary>
		protected abstract int Kind(Node source, Node destination);
	}
}
