namespace Game {
	/// <summary>
	/// Marks something that keeps a lookup of its model's bones.
	/// </summary>
	public interface IHaveBoneLookup {
	}
}
