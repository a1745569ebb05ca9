namespace Game {
	/// <summary>
	/// A battery that docks in a bay, where it is hidden until ejected.
	/// </summary>
	public interface ICharger : IMovable {
		void Hide();
		void Show();
	}
}
