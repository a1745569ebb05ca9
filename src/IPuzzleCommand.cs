namespace Game {
	/// <summary>
	/// The player's move for a turn; Completed once its animation has ended.
	/// </summary>
	public interface IPuzzleCommand {
		InteractionInfo InteractionInfo { get; }
		bool Completed { get; }
		void Perform();
	}
}
