using Sticky.Utils.Animations;
using Sticky.Utils.Actors;

namespace Game {
	/// <summary>
	/// Plays the ejection of a charger from a battery bay.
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
			throw new System.NotImplementedException();
		}
	}
}
