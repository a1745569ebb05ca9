namespace Game {
	/// <summary>
	/// Marks a participant of the puzzle that is not a level element.
	/// </summary>
	public interface IPuzzleObjectProperty {
	}
}
