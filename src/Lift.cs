using Sticky.Utils.Animations;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game {
	/// <summary>
	/// A lift that moves up and down: a right turn of its switch moves it one step up, a left turn
	/// one step down, unless another element stands where it would go.
	/// </summary>
	public class Lift : AnimatedElement, IDirectionalReceiver {
		[SerializeField]
		private int id;

		public int ID => id;

		/// <summary>
		/// The step of a right turn; a left turn goes the other way.
		/// </summary>
		protected virtual Vector3 Step => Vector3.up;

		public bool IsDirectionBlocked(LevelGraph graph, DirectionCommand direction) {
			if (direction == DirectionCommand.None) {
				return true;
			}
			var target = Target(direction);
			foreach (var node in graph.Nodes) {
				if (node.SourceElement != this && (node.Position - target).sqrMagnitude < 0.25f) {
					return true;
				}
			}
			return false;
		}

		public IAnimator ApplyCommand(DirectionCommand direction) {
			var hash = direction == DirectionCommand.Left ? AnimationConstants.LEFT_HASH : AnimationConstants.RIGHT_HASH;
			return new MoveElementAnimator(this, hash, Target(direction));
		}

		public void StartMove() {
			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new LiftStartEvent(this));
		}

		public void EndMove() {
			GlobalServiceLocator.Instance.Get<GlobalEvents>().Invoke(new LiftStopEvent(this));
		}

		private Vector3 Target(DirectionCommand direction) {
			return Position + (direction == DirectionCommand.Left ? -Step : Step);
		}
	}
}
