namespace Game {
	/// <summary>
	/// An element a directional switch turns or moves.
	/// </summary>
	public interface IDirectionalReceiver {
		int ID { get; }
		bool IsDirectionBlocked(LevelGraph graph, DirectionCommand direction);
		IAnimator ApplyCommand(DirectionCommand direction);
		void StartMove();
		void EndMove();
	}
}
