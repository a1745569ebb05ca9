namespace Game {
	/// <summary>
	/// Prepares the level once its graph is set. Created by TypeCreator with (Player, LevelGraph).
	/// </summary>
	public interface IInitializer {
		void Initialize();
	}
}
