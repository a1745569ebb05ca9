namespace Game {
	/// <summary>
	/// An element that burns where its ignite button is shown, with the fire on its animator.
	/// </summary>
	public abstract class Flammable : InteractiveElement, IFlammable {
		public bool IsBurning { get; set; }

		public virtual bool BurnsOut => false;
	}
}
