using System.Collections.Generic;

namespace Game {
	/// <summary>
	/// One kind of move or interaction. Created by TypeCreator with (Player, LevelGraph); Evaluate
	/// reads the level, GetInput gives the inputs for the player's current node.
	/// </summary>
	public interface IPuzzleRule {
		void Evaluate();
		List<IPuzzleInput> GetInput();
	}
}
