namespace Game {
	/// <summary>
	/// A part of the environment's turn. Executors run by ascending Priority: First ones when the
	/// phase starts, Continuous ones every frame, Final ones when it ends.
	/// </summary>
	public interface IEnvironmentExecutor : System.IDisposable {
		bool Completed { get; }
		int Priority { get; }
		bool Final { get; }
		bool Continuous { get; }
		bool First { get; }
		void Execute();
	}
}
