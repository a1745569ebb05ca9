namespace Game {
	/// <summary>
	/// A terminal whose data the player gathers through the button at its gizmo.
	/// </summary>
	public class DataPoint : InteractiveElement, IDataPoint {
		public bool Gathered { get; set; }
	}
}
