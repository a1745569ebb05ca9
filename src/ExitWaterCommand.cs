namespace Game {
	/// <summary>
	/// Moves the player across a link from the water onto a surface.
	/// </summary>
	public class ExitWaterCommand : LinkMoveCommand {
		public ExitWaterCommand(Player player, Link link) : base(player, link) {
		}

		protected override string Hint => CommandConstants.EXIT_WATER_COMMAND;

		protected override IAnimator CreateAnimator(Node source, Node destination) {
			return new ClimbAnimator(player, source, destination);
		}
	}
}
