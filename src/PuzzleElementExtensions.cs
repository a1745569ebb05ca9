namespace Game {
	/// <summary>
	/// State checks on any element: false for elements without the matching property.
	/// </summary>
	public static class PuzzleElementExtensions {
		public static bool IsElectrified(this PuzzleElement element) {
			var electrifiable = element as IElectrifiable;
			return electrifiable != null && electrifiable.Electrified;
		}

		public static bool IsSlippery(this PuzzleElement element) {
			var slippery = element as ISlippery;
			return slippery != null && slippery.IsSlippery;
		}

		public static bool IsSwimmable(this PuzzleElement element) {
			return element is ISwimmable;
		}
	}
}
