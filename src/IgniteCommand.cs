using Game.Animation;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using Swizzle;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Sets a flammable node on fire: the player throws the held lantern, which is used up, while
	/// the flammable plays its fire. One that burns out goes out when its fire ends.
	/// </summary>
	public class IgniteCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node flammable;

		public IgniteCommand(Player player, Node flammable) {
			this.player = player;
			this.flammable = flammable;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		public void Perform() {
			var element = (IFlammable)flammable.SourceElement;
			var fire = (IAnimated)element;
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.IGNITE_COMMAND, player.CurrentNode.SurfacePosition,
				flammable.SurfacePosition, ((IGizmo)element).GizmoPosition()));
			events.Invoke(new ItemUsedEvent());
			InteractionInfo.AddInfoComponent(new PuzzleElementInteractionInfo(flammable.SourceElement));

			player.Model.transform.forward = (flammable.Position - player.CurrentNode.SurfacePosition).xoz().normalized;
			var fireData = new AnimatorParamData(fire.AnimatorWrapper, fire.StateHandler, AnimationConstants.BURN_HASH);
			new AnimationHelper(player, AnimationConstants.LANTERN_THROW_HASH, fireData).Animate(() => {
				var lantern = player.Inventory.Get<Lantern>();
				player.Inventory.Lose(lantern);
				Object.Destroy(lantern.SourceElement.gameObject);
				element.IsBurning = true;
				events.Invoke(new FlamesStartEvent(element));
				Completed = true;
			}, () => {
				if (element.BurnsOut) {
					element.IsBurning = false;
					events.Invoke(new FlamesStopEvent(element));
				}
			});
		}
	}
}
