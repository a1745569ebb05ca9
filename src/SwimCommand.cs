namespace Game {
	/// <summary>
	/// Swims the player across a link from water to water.
	/// </summary>
	public class SwimCommand : LinkMoveCommand {
		public SwimCommand(Player player, Link link) : base(player, link) {
		}

		protected override string Hint => CommandConstants.SWIM_COMMAND;

		protected override IAnimator CreateAnimator(Node source, Node destination) {
			return new SwimAnimator(player, source, destination);
		}
	}
}
