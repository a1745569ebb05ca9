namespace Game {
	/// <summary>
	/// Interaction info component that keeps only the tool element.
	/// </summary>
	public class ToolInfo : IInteractionInfoComponent {
		public ToolInfo(PuzzleElement tool, bool pickedUp) {
			Tool = tool;
		}

		public PuzzleElement Tool { get; private set; }
	}
}
