using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// Offers the button inputs of the T elements beside the player that it accepts.
	/// </summary>
	public abstract class ButtonRule<T> : InteractionRule {
		protected ButtonRule(Player player, LevelGraph graph) : base(player, graph) {
		}

		protected override void AddInputs(Node source, List<IPuzzleInput> inputs) {
			foreach (var node in Beside<T>(source)) {
				if (Accepts((T)(object)node.SourceElement)) {
					AddButtons(node, inputs);
				}
			}
		}

		protected virtual bool Accepts(T element) {
			return true;
		}

		protected abstract void AddButtons(Node node, List<IPuzzleInput> inputs);
	}
}
