namespace Game {
	/// <summary>
	/// An element that can be set on fire; one that burns out goes out once its fire has played.
	/// </summary>
	public interface IFlammable {
		bool IsBurning { get; set; }
		bool BurnsOut { get; }
	}
}
