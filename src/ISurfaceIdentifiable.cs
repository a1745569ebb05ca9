namespace Game {
	/// <summary>
	/// An element that tells what its surface is made of.
	/// </summary>
	public interface ISurfaceIdentifiable {
		SurfaceIdentifiers SurfaceIdentifier { get; }
	}
}
