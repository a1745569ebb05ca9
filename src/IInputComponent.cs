namespace Game {
	/// <summary>
	/// A tappable interaction button; Dispose removes it.
	/// </summary>
	public interface IInputComponent : System.IDisposable {
		event InputReceivedEvent OnInputReceived;
	}
}
