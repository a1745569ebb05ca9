using Sticky.Utils.Events;
using Sticky.Utils.Services;

namespace Game {
	/// <summary>
	/// Plays the switch use, then turns the switch over and tells whether it is now on or off.
	/// </summary>
	public class SwitchCommand : IPuzzleCommand {
		private readonly Player player;
		private readonly Node switchNode;

		public SwitchCommand(Player player, Node switchNode) {
			this.player = player;
			this.switchNode = switchNode;
			InteractionInfo = new InteractionInfo();
		}

		public InteractionInfo InteractionInfo { get; private set; }
		public bool Completed { get; private set; }

		/// <summary>
		/// The casts throw InvalidCastException unless the node's source element is an
		/// IManipulableSwitch, an IGizmo and an IAnimated.
		/// </summary>
		public void Perform() {
			var mySwitch = (IManipulableSwitch)switchNode.SourceElement;
			var events = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			events.Invoke(new HintEntry(CommandConstants.SWITCH_COMMAND, player.CurrentNode.SurfacePosition,
				switchNode.SurfacePosition, ((IGizmo)mySwitch).GizmoPosition()));
			InteractionInfo.AddInfoComponent(new PuzzleElementInteractionInfo(switchNode.SourceElement));

			// The switch flips, its on or off event fires and Completed turns true only when the
			// animation calls back, after the hint event.
			new UseSwitchAnimator(player, switchNode, ((IAnimated)mySwitch).AnimatorWrapper).Animate(() => {
				mySwitch.IsOn = !mySwitch.IsOn;
				if (mySwitch.IsOn) {
					events.Invoke(new SwitchOnEvent(InteractionInfo));
				} else {
					events.Invoke(new SwitchOffEvent(InteractionInfo));
				}
				Completed = true;
			});
		}
	}
}
