using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Plays the player's death, on land or swimming.
	/// </summary>
	public class KillAnimator : IAnimator {
		public enum KillType {
			Common,
			Swimming
		}

		private readonly Player player;
		private readonly KillType killType;

		public KillAnimator(Player player, KillType killType) {
			this.player = player;
			this.killType = killType;
		}

		/// <summary>
		/// The swim flag picks the electrocution in water.
		/// </summary>
		public void Animate(System.Action finishedCallback) {
			player.AnimatorWrapper.TrySetBool(AnimationConstants.SWIM_HASH, killType == KillType.Swimming);
			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new ElectrocutionEvent());
			new AnimationHelper(player, AnimationConstants.ELECTROCUTE_HASH).Animate(finishedCallback);
		}
	}
}
