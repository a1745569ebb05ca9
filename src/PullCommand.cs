using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using Game.Animation;

namespace Game {
	/// <summary>
	/// Pulls an object; the far node is the one the input arrow points at. A box pulled out of
	/// water no longer floats.
	/// </summary>
	public class PullCommand : IPuzzleCommand {
		private readonly Node objectToPull;
		private readonly Player player;
		private readonly Node farNode;

		public PullCommand(Node objectToPull, Player player, Node farNode, LevelGraph graph) {
			this.objectToPull = objectToPull;
			this.player = player;
			this.farNode = farNode;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		/// <summary>
		/// The player steps back onto the far node and the object follows onto the player's node.
		/// </summary>
		public void Perform() {
			var source = player.CurrentNode;
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.PULL_COMMAND, source.SurfacePosition, farNode.SurfacePosition,
				objectToPull.Position));

			InteractionInfo.AddInfoComponent(new PuzzleElementInteractionInfo(objectToPull.SourceElement));
			events.Invoke(new PullEvent(InteractionInfo));

			var direction = (farNode.SurfacePosition - source.SurfacePosition).xoz().normalized;
			player.Model.transform.forward = -direction;
			var animated = (IAnimated)objectToPull.SourceElement;
			var hash = objectToPull.SourceElement.PickOrientationBasedAnimationHash(direction,
				AnimationConstants.PULL_LONG_HASH, AnimationConstants.PULL_WIDE_HASH, out bool flip);
			animated.AnimatorWrapper.SetBool(AnimationConstants.FLIP_PUSH_PULL_DIRECTION_HASH, flip);

			new AnimationHelper(player, hash, new AnimatorParamData(animated.AnimatorWrapper, animated.StateHandler, hash)).Animate(() => { }, () => {
				((IMovable)objectToPull.SourceElement).Momentum = source.SurfacePosition - objectToPull.Position;
				objectToPull.SourceElement.BaseTransform.position = source.SurfacePosition;
				objectToPull.UpdatePosition();
				objectToPull.Dirty = true;
				if (objectToPull.SourceElement is Box box) {
					box.IsFloating = source.SourceElement.IsSwimmable();
				}
				player.SetCurrentNode(farNode);
				Completed = true;
			});
		}
	}
}
