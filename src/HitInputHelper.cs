using Swizzle;

namespace Game {
	/// <summary>
	/// Places one hit button on the hittable's cell, facing away from the player, and highlights
	/// the hittable.
	/// </summary>
	public sealed class HitInputHelper : InteractionInputHelper {
		public HitInputHelper(Player player, Node hittable) {
			var forward = (hittable.Position - player.CurrentNode.SurfacePosition).xoz();
			var input = GenerateInputComponent(InteractionPrefabs.InteractionType.HitButton, hittable.Position, forward);

			AddInteractor(input, hittable);
		}
	}
}
