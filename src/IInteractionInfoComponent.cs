namespace Game {
	public interface IInteractionInfoComponent {
	}
}
