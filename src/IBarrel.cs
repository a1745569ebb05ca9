namespace Game {
	/// <summary>
	/// A barrel: kicked rather than pushed.
	/// </summary>
	public interface IBarrel {
	}
}
