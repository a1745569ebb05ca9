namespace Game {
	/// <summary>
	/// What a surface is made of, for its sounds, effects and tool hits.
	/// </summary>
	public enum SurfaceIdentifiers {
		None,
		Glass,
		Ice,
		Stone,
		Water,
		Plastic
	}
}
