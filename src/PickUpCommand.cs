using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Collects an item into the player's inventory.
	/// </summary>
	public class PickUpCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node collectible;

		public PickUpCommand(Player player, Node collectible) {
			this.player = player;
			this.collectible = collectible;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		/// <summary>
		/// The item leaves the graph and is carried by the player's model; an item above the
		/// player's feet is taken from the wall. A tool raises PickupToolEvent, any other item
		/// ItemCollectedEvent.
		/// </summary>
		public void Perform() {
			var item = collectible.SourceElement;
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.PICK_UP_COMMAND, player.CurrentNode.SurfacePosition,
				collectible.Position, ((IGizmo)item).GizmoPosition()));

			var direction = (collectible.Position - player.CurrentNode.SurfacePosition).xoz();
			if (direction != Vector3.zero) {
				player.Model.transform.forward = direction.normalized;
			}
			var wall = collectible.Position.y > player.CurrentNode.SurfacePosition.y + 0.5f;
			var hash = item is Plank
				? (wall ? AnimationConstants.PICKUP_PLANK_WALL_HASH : AnimationConstants.PICKUP_PLANK_HASH)
				: item is Lantern ? AnimationConstants.LANTERN_PICKUP_HASH
				: (wall ? AnimationConstants.PICKUP_WALL_HASH : AnimationConstants.PICKUP_FLOOR_HASH);

			new AnimationHelper(player, hash).Animate(() => {
				GlobalServiceLocator.Instance.Get<World>().Graph.RemoveNode(item);
				item.transform.SetParent(player.Model.transform);
				item.transform.position = player.GraphicPosition;
				player.Inventory.Gain(collectible);

				if (item is Hammer || item is Plank) {
					InteractionInfo.AddInfoComponent(new ToolInfo(item, true));
					events.Invoke(new PickupToolEvent(InteractionInfo));
				} else {
					events.Invoke(new ItemCollectedEvent());
				}
				Completed = true;
			});
		}
	}
}
