using Game.Animation;
using Sticky.Utils.Animations;
using Sticky.Utils.Actors;
using Swizzle;

namespace Game {
	/// <summary>
	/// Plays the ejection of a charger from a battery bay: the player uses the control and the bay
	/// opens; done when both have ended.
	/// </summary>
	public class EjectAnimator : IAnimator {
		private readonly Player player;
		private readonly Node bayNode;
		private readonly AnimatorWrapper bayAnimator;
		private readonly BiomechanicStateHandler bayStateHandler;

		public EjectAnimator(Player player, Node bayNode, AnimatorWrapper bayAnimator, BiomechanicStateHandler bayStateHandler) {
			this.player = player;
			this.bayNode = bayNode;
			this.bayAnimator = bayAnimator;
			this.bayStateHandler = bayStateHandler;
		}

		public void Animate(System.Action finishedCallback) {
			player.Model.transform.forward = (bayNode.Position - player.CurrentNode.SurfacePosition).xoz().normalized;
			var bayData = new AnimatorParamData(bayAnimator, bayStateHandler, AnimationConstants.DEACTIVATE_HASH);
			new AnimationHelper(player, AnimationConstants.USE_SWITCH_HASH, bayData).Animate(() => { }, finishedCallback);
		}
	}
}
