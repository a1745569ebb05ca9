namespace Game {
	public class ToolInfo : IInteractionInfoComponent {
		public ToolInfo(PuzzleElement tool, bool pickedUp) {
			Tool = tool;
			PickedUp = pickedUp;
		}

		public PuzzleElement Tool { get; private set; }
		public bool PickedUp { get; private set; }
	}
}
