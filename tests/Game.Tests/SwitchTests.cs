using System.Collections.Generic;
using Game;
using Sticky.Utils.Events;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Switches, the directional switch, the battery, the bus, fire and data, each used by tapping
	/// its button, through the game as the start runs it.
	/// </summary>
	public class SwitchTests : GameTest
	{
		private readonly List<string> hints = new List<string>();
		private readonly List<object> events = new List<object>();
		private GameHarness game;

		private void Boot(System.Action level)
		{
			game = GameHarness.BootToWait(level);
			var globalEvents = GameHarness.Get<GlobalEvents>();
			// Both subscriptions come after the boot, so hints and events hold only what the taps
			// cause, not the level's start.
			globalEvents.Subscribe<HintEntry>(e => hints.Add(e.Command));
			globalEvents.SubscribeToAnyEvent(e => events.Add(e));
		}

		/// <summary>
		/// An animated element with its gizmo half a unit above its base.
		/// </summary>
		private static T Element<T>(Vector3 position, Transform parent = null) where T : PuzzleElement
		{
			// Setting the position again after parenting with worldPositionStays false keeps the
			// element at the given world point even under a moved parent.
			var element = GameHarness.Animated<T>(position);
			element.transform.SetParent(parent, false);
			element.transform.position = position;
			var gizmo = new GameObject("Gizmo");
			gizmo.transform.SetParent(element.transform, false);
			// Taps aimed at y 0.5 land on this gizmo, which is where each element's button is hit.
			gizmo.transform.position = position + Vector3.up * 0.5f;
			GameHarness.SetField(element, "gizmoRoot", gizmo.transform);
			return element;
		}

		[Fact]
		public void ATappedSwitchTurnsOnWithItsElectrifierAndBackOff()
		{
			ElectricalSwitch powerSwitch = null;
			Electrifier wire = null;
			Boot(() => {
				GameHarness.Floor(2, 1);
				powerSwitch = Element<ElectricalSwitch>(new Vector3(1, 0, 0));
				wire = GameHarness.Element<Electrifier>("Wire", new Vector3(3, 0, 3));
				// The wire starts off, so only the switch can have turned it on.
				GameHarness.SetField(wire, "isOn", false);
				GameHarness.SetField(powerSwitch, "electrifiers", new List<PuzzleElement> { wire });
				GameHarness.PlayerStart(Vector3.zero);
			});

			// This hits the switch's gizmo at (1, 0.5, 0); the same point toggles it back off.
			game.Tap(1, 0.5f, 0);
			Assert.True(powerSwitch.IsOn);
			Assert.True(wire.IsOn);
			// Exactly one on event is raised per tap.
			Assert.Single(events.FindAll(e => e is SwitchOnEvent));

			game.Tap(1, 0.5f, 0);
			Assert.False(powerSwitch.IsOn);
			Assert.False(wire.IsOn);
			var off = (SwitchOffEvent)events.Find(e => e is SwitchOffEvent);
			Assert.Same(powerSwitch, off.InteractionInfo.Get<PuzzleElementInteractionInfo>().Interactable);
			// Each tap, on or off, adds one switch hint.
			Assert.Equal(new[] { CommandConstants.SWITCH_COMMAND, CommandConstants.SWITCH_COMMAND }, hints);
		}

		[Fact]
		public void ADirectionalSwitchMovesItsLiftLeftAndRightAndABlockedLiftStays()
		{
			DirectionalSurfaceLift lift = null;
			Boot(() => {
				GameHarness.Floor(2, 1);
				Element<DirectionalSwitch>(new Vector3(1, 0, 0));
				// The wall at (4, -1, 0) sits right of the lift, so a second move right is
				// blocked.
				lift = Element<DirectionalSurfaceLift>(new Vector3(3, -1, 0));
				GameHarness.Element<Surface>("Wall", new Vector3(4, -1, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});
			// The gizmo faces +z, so the left button sits 0.35 toward -x (0.65) and the right one toward +x (1.35).
			game.Tap(0.65f, 0.5f, 0);
			Assert.Equal(new Vector3(2, -1, 0), lift.Position);
			// The node's surface sits one unit above the lift's base.
			Assert.Equal(new Vector3(2, 0, 0), GameHarness.Get<World>().Graph.GetNode(lift).SurfacePosition);
			Assert.Contains(events, e => e is LiftStopEvent);

			game.Tap(1.35f, 0.5f, 0);
			Assert.Equal(new Vector3(3, -1, 0), lift.Position);

			// Blocked by the wall, the lift stays at x 3, the pending command still goes back to
			// None, and a hint is still recorded.
			game.Tap(1.35f, 0.5f, 0);
			Assert.Equal(new Vector3(3, -1, 0), lift.Position);
			Assert.Equal(DirectionCommand.None, Object.FindObjectOfType<DirectionalSwitch>().PendingCommand);
			Assert.Equal(new[] { "switch_left", "switch_right", "switch_right" }, hints);
		}

		[Fact]
		public void ARisingLiftCarriesThePlayerStandingOnIt()
		{
			Boot(() => {
				GameHarness.Element<Surface>("Floor", new Vector3(1, -1, 0));
				// The lift is under the player's start, so raising it lifts the player from y 0 to
				// y 1.
				Element<SurfaceLift>(new Vector3(0, -1, 0));
				GameHarness.Element<Surface>("Block", new Vector3(0, 0, 1));
				Element<DirectionalSwitch>(new Vector3(1, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});

			game.Tap(1.35f, 0.5f, 0);
			Assert.Equal(new Vector3(0, 1, 0), GameHarness.PlayerAt);
			// The model's transform is checked too, so the carried player is drawn where its node
			// says.
			Assert.Equal(new Vector3(0, 1, 0), GameHarness.Player.Model.transform.position);
		}

		[Fact]
		public void APushedBatteryDocksInItsBayWhereItCannotBePushedAndIsEjectedAtTheControl()
		{
			Battery battery = null;
			BatteryBay bay = null;
			Boot(() => {
				GameHarness.Floor(2, 2);
				battery = Element<Battery>(new Vector3(1, 0, 0));
				// The battery's graphic is its gizmo.
				GameHarness.SetField(battery, "graphic", battery.transform.Find("Gizmo"));
				bay = Element<BatteryBay>(new Vector3(2, -1, 0));
				// Surface past the bay means only the docking keeps the battery at x 2.
				GameHarness.Element<Surface>("Beyond", new Vector3(3, -1, 0));
				GameHarness.SetField(Element<BatteryBayControl>(new Vector3(0, 0, 1)), "bay", bay);
				GameHarness.PlayerStart(Vector3.zero);
			});

			// Tapping two nodes ahead pushes the battery from x 1 onto the bay at (2, -1, 0).
			game.Tap(2, 0, 0);
			Assert.Equal(new Vector3(2, 0, 0), battery.Position);
			Assert.True(bay.IsOn);
			Assert.Same(battery, bay.Charger);
			Assert.False(battery.CanBePulled);
			Assert.False(battery.HasMomentum);
			// Turning toward the docked battery must offer no push input; the turn back faces the
			// control again.
			game.Turn(1, 0);
			Assert.DoesNotContain(GameHarness.Player.Inputs, input => input is PushInput);
			game.Turn(-1, 0);

			game.Tap(0, 0.5f, 1);
			Assert.False(bay.IsOn);
			Assert.Null(bay.Charger);
			Assert.True(battery.CanBePulled);
			Assert.Contains(CommandConstants.EJECT_COMMAND, hints);
		}

		[Fact]
		public void ThePlayerEntersTheBusDrivesItOneNodeAndGetsOut()
		{
			Bus bus = null;
			Boot(() => {
				GameHarness.Floor(3, 2);
				bus = Element<Bus>(new Vector3(0, 0, 1));
				// Facing +x, the bus drives from (0, 0, 1) to (1, 0, 1).
				bus.transform.forward = Vector3.right;
				// The entrance is parented to the bus so it moves with it.
				Element<VehicleEntrance>(new Vector3(0, 0, 1), bus.transform);
				GameHarness.PlayerStart(Vector3.zero);
			});
			var player = GameHarness.Player;

			game.Tap(0, 0.5f, 1);
			Assert.Same(bus, player.CurrentVehicle);
			Assert.IsType<VehicleEntrance>(player.CurrentNode.SourceElement);
			var enter = (EnterVehicleEvent)events.Find(e => e is EnterVehicleEvent);
			Assert.Same(player.CurrentNode.SourceElement, enter.InteractionInfo.Get<EnterVehicleInteractionInfo>().Entrance);

			game.Tap(1, 0, 1);
			Assert.Equal(new Vector3(1, 0, 1), bus.Position);
			// While inside, the player rides one unit above the bus.
			Assert.Equal(new Vector3(1, 1, 1), GameHarness.PlayerAt);

			game.Tap(1, 0.5f, 1);
			Assert.Null(player.CurrentVehicle);
			// Getting out puts the player on the floor beside the bus, at (1, 0, 0).
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
			Assert.Equal(new Vector3(1, 0, 0), player.Model.transform.position);
			Assert.Contains(events, e => e is ExitVehicleEvent exit && exit.InteractionInfo.Get<ExitVehicleInteractionInfo>() != null);
			Assert.Equal(new[] { "enter_vehicle", "move_vehicle", "exit_vehicle" }, hints);
		}

		[Fact]
		public void HeldLanternsSetATappedGasPipeAlightForGoodAndAnOilSpillUntilItBurnsOut()
		{
			Gas gas = null;
			OilSpill oil = null;
			var lanterns = new List<Lantern>();
			Boot(() => {
				GameHarness.Floor(2, 1);
				gas = Element<Gas>(new Vector3(2, 0, 0));
				oil = Element<OilSpill>(new Vector3(1, 0, 1));
				// The lanterns sit off the floor and are only held through the inventory.
				lanterns.Add(Element<Lantern>(new Vector3(5, 0, 5)));
				lanterns.Add(Element<Lantern>(new Vector3(6, 0, 5)));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var inventory = GameHarness.Player.Inventory;
			lanterns.ForEach(lantern => inventory.Gain(GameHarness.Get<World>().Graph.GetNode(lantern)));
			// This walk records the leading "walk" hint and brings the player next to the gas.
			game.Turn(1, 0);

			game.Tap(2, 0.5f, 0);
			Assert.True(gas.IsBurning);
			Assert.Same(gas, ((FlamesStartEvent)events.Find(e => e is FlamesStartEvent)).Flammable);
			// Each ignition uses one lantern, so one is still held after the gas.
			Assert.True(inventory.Has<Lantern>());

			game.Tap(1, 0.5f, 1);
			Assert.False(oil.IsBurning);
			Assert.True(gas.IsBurning);
			// Only the oil burns out; the gas keeps burning.
			Assert.Same(oil, ((FlamesStopEvent)Assert.Single(events, e => e is FlamesStopEvent)).Flammable);
			Assert.False(inventory.Has<Lantern>());
			// Unity's == reports destroyed objects as null.
			Assert.All(lanterns, lantern => Assert.True(lantern == null));
			Assert.Equal(new[] { "walk", CommandConstants.IGNITE_COMMAND, CommandConstants.IGNITE_COMMAND }, hints);
		}

		[Fact]
		public void ADataPointIsGatheredOnceThroughItsButton()
		{
			DataPoint data = null;
			var commands = new List<IPuzzleCommand>();
			Boot(() => {
				GameHarness.Floor(2, 1);
				data = Element<DataPoint>(new Vector3(0, 0, 1));
				GameHarness.PlayerStart(Vector3.zero);
			});
			GameHarness.Get<GlobalEvents>().Subscribe<PerformCommandEvent>(e => commands.Add(GameHarness.Player.Command));

			game.Tap(0, 0.5f, 1);
			Assert.True(data.Gathered);
			Assert.Same(data, Assert.Single(commands).InteractionInfo.Get<GatherDataInteractionInfo>().DataPoint);

			// The second tap is sent straight and given 30 frames, since a gathered point should
			// start no command to wait for.
			game.Waiting = false;
			GameHarness.TapAt(new Vector3(0, 0.5f, 1));
			GameHarness.Frames(30);
			Assert.Single(commands);
			Assert.Equal(new[] { CommandConstants.GATHER_DATA_COMMAND }, hints);
		}
	}
}
