using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Breaks a hittable with the held hammer: the element leaves the graph once the hit lands.
	/// </summary>
	public class HitCommand : IPuzzleCommand
	{
		private readonly Player player;
		private readonly Node hittable;
		private readonly LevelGraph graph;

		public HitCommand(Player player, Node hittable, LevelGraph graph)
		{
			this.player = player;
			this.hittable = hittable;
			this.graph = graph;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform()
		{
			var element = hittable.SourceElement;
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.HIT_COMMAND, player.CurrentNode.SurfacePosition, hittable.Position));
			events.Invoke(new ItemUsedEvent());

			var surfaceType = ((ISurfaceIdentifiable)element).SurfaceIdentifier;
			var hammer = (ICollectible)player.Inventory.Get<Hammer>().SourceElement;
			InteractionInfo.AddInfoComponent(new BreakableInfo(hammer, surfaceType, element));

			new ToolHitAnimator(player, hittable, ((IAnimated)element).AnimatorWrapper, surfaceType).Animate(() =>
			{
				graph.RemoveNode(element);
				events.Invoke(new BreakSurfaceEvent(InteractionInfo));
				Completed = true;
			});
		}
	}
}
