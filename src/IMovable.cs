namespace Game {
	/// <summary>
	/// Something that moves over the level and may keep moving.
	/// </summary>
	public interface IMovable {
		bool HasMomentum { get; }
	}
}
