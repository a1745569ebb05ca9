namespace Game {
	public enum DirectionCommand {
		None,
		Left,
		Right
	}
}
