using Swizzle;

namespace Game {
	/// <summary>
	/// Places an arrow at the far node, level with the object, pointing horizontally from the
	/// object to the far node.
	/// </summary>
	public sealed class ArrowInputHelper : InteractionInputHelper {
		public ArrowInputHelper(Node objectToPush, Node farNode) {
			var farPosIfY = farNode.SurfacePosition;
			farPosIfY.y = objectToPush.Position.y;

			var input = GenerateInputComponent(InteractionPrefabs.InteractionType.ArrowButton, farPosIfY, (farNode.SurfacePosition - objectToPush.Position).xoz());

			AddInteractor(input, objectToPush);
		}
	}
}
