namespace Game {
	/// <summary>
	/// A laser that kills.
	/// </summary>
	public interface IDeadlyLaser {
	}
}
