namespace Game {
	/// <summary>
	/// Moves the player across a link from the stairs onto a surface.
	/// </summary>
	public class ExitStairsCommand : LinkMoveCommand {
		public ExitStairsCommand(Player player, Link link) : base(player, link) {
		}

		protected override string Hint => CommandConstants.EXIT_STAIRS_COMMAND;

		protected override IAnimator CreateAnimator(Node source, Node destination) {
			return new StairsAnimator(player, source, destination);
		}
	}
}
