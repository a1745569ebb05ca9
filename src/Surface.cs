using UnityEngine;

namespace Game {
	/// <summary>
	/// A floor tile or block top to stand on. An ice surface is slippery.
	/// </summary>
	public class Surface : HighlightedElement, ISurface, ISurfaceIdentifiable, ISlippery {
		[SerializeField]
		private SurfaceIdentifiers surfaceIdentifier;

		public SurfaceIdentifiers SurfaceIdentifier => surfaceIdentifier;

		public bool IsSlippery => surfaceIdentifier == SurfaceIdentifiers.Ice;
	}
}
