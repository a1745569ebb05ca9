namespace Game {
	/// <summary>
	/// An element that turns as it moves; the turn left for it after a push is stored.
	/// </summary>
	public interface IRotatable {
		float StoredAngle { get; set; }
	}
}
