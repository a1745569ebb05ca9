namespace Game {
	/// <summary>
	/// An element that lights up while it can be interacted with.
	/// </summary>
	public interface IHighlighted {
		void SetHighlightActive();
		void SetHighlightInactive();
	}
}
