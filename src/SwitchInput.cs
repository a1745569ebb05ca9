namespace Game {
	/// <summary>
	/// Turns a tap on the switch's button into a switch command.
	/// </summary>
	public class SwitchInput : IPuzzleInput {
		private readonly SwitchInputHelper inputHelper;
		private readonly Player player;
		private readonly Node switchNode;

		public SwitchInput(Player player, Node switchNode) {
			this.player = player;
			this.switchNode = switchNode;
			inputHelper = new SwitchInputHelper(player, switchNode);
		}

		public void Dispose() {
			inputHelper.Dispose();
		}

		public IPuzzleCommand GetCommand() {
			if (inputHelper.InputReceived) {
				return new SwitchCommand(player, switchNode);
			}
			return null;
		}
	}
}
