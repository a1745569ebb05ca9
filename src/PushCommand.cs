using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Pushes an object one node away from the player onto the destination surface, which may be
	/// lower; the object's node moves with it, and a box pushed into water floats.
	/// </summary>
	public class PushCommand : IPuzzleCommand
	{
		private readonly Player player;
		private readonly Node pushable;
		private readonly Node destination;
		private readonly LevelGraph graph;

		public PushCommand(Player player, Node pushable, Node destination, LevelGraph graph)
		{
			this.player = player;
			this.pushable = pushable;
			this.destination = destination;
			this.graph = graph;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform()
		{
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.PUSH_COMMAND, player.CurrentNode.SurfacePosition,
				destination.SurfacePosition, pushable.Position));

			InteractionInfo.AddInfoComponent(new PuzzleElementInteractionInfo(pushable.SourceElement));
			events.Invoke(new PushEvent(InteractionInfo));

			var pushableSource = graph.FindNearest<ISurface>(pushable.Position);
			var animator = new PushAnimator(player, player.CurrentNode, pushableSource, destination, pushable);
			animator.Animate(() =>
			{
				((IMovable)pushable.SourceElement).Momentum = destination.SurfacePosition - pushable.Position;
				pushable.SourceElement.BaseTransform.position = destination.SurfacePosition;
				pushable.UpdatePosition();
				pushable.Dirty = true;
				if (pushable.SourceElement is Box box)
				{
					box.IsFloating = destination.SourceElement.IsSwimmable();
				}
				Completed = true;
			});
		}
	}
}
