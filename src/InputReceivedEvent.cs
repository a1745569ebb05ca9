namespace Game {
	public delegate void InputReceivedEvent(IInputComponent inputComponent);
}
