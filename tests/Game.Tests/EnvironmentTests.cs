using System.Collections.Generic;
using System.Linq;
using Game;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Conveyors, electricity, death boxes and the retry after a death, through the game as the
	/// start runs it.
	/// </summary>
	public class EnvironmentTests : GameTest
	{
		private static string MissionState
		{
			// The "Interpret" and "Dead" states these tests expect are those of the second layer
			// on the flow stack.
			get { return GameHarness.Get<FlowLayerService>().Stack.Layers[1].StateMachine.CurrentState; }
		}

		[Fact]
		public void ABoxOnARunningConveyorIsCarriedOneNodeATurnAndStopsAtTheEndOfTheBelt()
		{
			// The floor is x 0, z 0..1; the belts run from z 0 to z 1 under the box at x 2, off
			// the player's path.
			var game = GameHarness.BootToWait(() => {
				GameHarness.Floor(1, 2);
				GameHarness.Element<Conveyor>("Belt 0", new Vector3(2, -1, 0));
				GameHarness.Element<Conveyor>("Belt 1", new Vector3(2, -1, 1));
				GameHarness.Element<Box>("Box", new Vector3(2, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var turns = 0;
			GameHarness.Get<GlobalEvents>().Subscribe<ConveyorTurnEvent>(e => turns++);
			var box = Object.FindObjectOfType<Box>();

			game.Turn(0, 1);
			// One player turn carries the box one node, from the first belt onto the last.
			Assert.Equal(new Vector3(2, 0, 1), box.Position);
			// The graph node moves with the box, not only its transform.
			Assert.Equal(new Vector3(2, 0, 1), GameHarness.Get<World>().Graph.GetNode(box).Position);
			Assert.Equal(2, turns);

			// On the last belt the box stays put, and the turn still ends with the game waiting
			// for input.
			game.Turn(0, -1);
			Assert.Equal(new Vector3(2, 0, 1), box.Position);
			Assert.True(game.Waiting);
		}

		/// <summary>
		/// Floor at (0, 0) and (0, 1) with a checkpoint on the second; a metal floor at (1, 1) with a
		/// live wire on it.
		/// </summary>
		private static void LiveMetalLevel()
		{
			GameHarness.Floor(1, 2);
			new GameObject("Checkpoint").AddComponent<Checkpoint>().transform.position = new Vector3(0, 0, 1);
			// The metal box sits one below the surface line, so its top is the floor at (1, 0, 1)
			// where the wire stands.
			GameHarness.Element<MetalBox>("Metal", new Vector3(1, -1, 1));
			GameHarness.Element<Electrifier>("Wire", new Vector3(1, 0, 1));
			GameHarness.PlayerStart(Vector3.zero);
		}

		[Fact]
		public void SteppingOntoALiveMetalFloorKillsAndTheRetryReloadsTheMissionWithThePlayerOnTheCheckpoint()
		{
			var game = GameHarness.BootToWait(LiveMetalLevel);
			var events = GameHarness.Get<GlobalEvents>();
			var log = new List<string>();
			events.Subscribe<ElectrifyStartEvent>(e => log.Add("electrify"));
			events.Subscribe<ElectrocutionEvent>(e => log.Add("electrocution"));
			events.Subscribe<RetryEvent>(e => log.Add("retry"));
			var metal = Object.FindObjectOfType<MetalBox>();
			// Replay, unlit while the player lives, does nothing now or at the retry below.
			Host.Tap(GameObject.Find("ReplayButton").transform.position);
			Assert.True(game.RunUntilTurnEnds());

			// The wire makes the metal live during the first turn, before anyone stands on it, and
			// gives it a child named Current.
			game.Turn(0, 1);
			Assert.True(metal.Electrified);
			Assert.NotNull(metal.transform.Find("Current"));
			// Stepping east onto the live metal kills.
			game.Turn(1, 0);
			Assert.True(game.Died);
			Assert.False(GameHarness.Player.Alive);

			// Both flags are cleared so the harness can report the retry's turn end afresh.
			game.Died = false;
			game.Waiting = false;
			var popupShown = false;
			// Up to 30 frames, one second at the fixed 1/30 s step, for the quick-load popup to
			// appear.
			for (int i = 0; i < 30 && !popupShown; i++) {
				Host.Frame();
				popupShown = GameObject.Find("QuickLoadPopup(Clone)") != null;
			}
			Assert.True(popupShown);
			Assert.True(game.RunUntilTurnEnds());

			Assert.Null(GameObject.Find("QuickLoadPopup(Clone)"));
			Assert.Equal(new[] { "electrify", "electrocution", "retry" }, log);
			Assert.True(GameHarness.Player.Alive);
			Assert.Equal(new Vector3(0, 0, 1), GameHarness.PlayerAt);
			// The moves objective is back at its count on the checkpoint: the move onto it.
			var moves = GameHarness.Get<MissionObjectiveService>().CurrentCollection.CurrentObjectives.OfType<UseLessMovesObjective>().Single();
			Assert.Equal(1f, moves.CurrentValue);
			// After the retry the mission is interpreting again, with the flow stack back to two
			// layers.
			Assert.Equal("Interpret", MissionState);
			Assert.Equal(2, GameHarness.Get<FlowLayerService>().Stack.Layers.Count);
			// The reload destroyed the old metal box, so it compares false; its replacement starts
			// unlit.
			Assert.False(metal);
			Assert.False(Object.FindObjectOfType<MetalBox>().Electrified);
		}

		/// <summary>
		/// Floor at (0, 0) to (0, 2) with checkpoints on the last two; a metal floor at (1, 2) with two
		/// live wires on it.
		/// </summary>
		[Fact]
		public void TwoLiveWiresKillOnceAndTheRetryKeepsEveryCheckpointTaken()
		{
			var game = GameHarness.BootToWait(() => {
				GameHarness.Floor(1, 3);
				new GameObject("Checkpoint 1").AddComponent<Checkpoint>().transform.position = new Vector3(0, 0, 1);
				new GameObject("Checkpoint 2").AddComponent<Checkpoint>().transform.position = new Vector3(0, 0, 2);
				GameHarness.Element<MetalBox>("Metal", new Vector3(1, -1, 2));
				GameHarness.Element<Electrifier>("Wire 1", new Vector3(1, 0, 2));
				GameHarness.Element<Electrifier>("Wire 2", new Vector3(1, 0, 2));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var events = GameHarness.Get<GlobalEvents>();
			var electrocutions = 0;
			var activated = 0;
			events.Subscribe<ElectrocutionEvent>(e => electrocutions++);
			events.Subscribe<CheckpointActivatedEvent>(e => activated++);

			// Two moves north take both checkpoints, then one move east onto the metal.
			game.Turn(0, 1);
			game.Turn(0, 1);
			game.Turn(1, 0);
			Assert.True(game.Died);
			// Two wires on one metal floor still electrocute once.
			Assert.Equal(1, electrocutions);

			game.Died = false;
			game.Waiting = false;
			Assert.True(game.RunUntilTurnEnds());
			// The retry puts the player on the last checkpoint taken.
			Assert.Equal(new Vector3(0, 0, 2), GameHarness.PlayerAt);
			// The first checkpoint is kept, so walking back over it takes it no more.
			game.Turn(0, -1);
			Assert.Equal(new Vector3(0, 0, 1), GameHarness.PlayerAt);
			Assert.Equal(2, activated);
		}

		[Fact]
		public void AWireTurnedOffLeavesTheMetalDeadAndSafeToStepOn()
		{
			var game = GameHarness.BootToWait(LiveMetalLevel);
			var log = new List<string>();
			var events = GameHarness.Get<GlobalEvents>();
			events.Subscribe<ElectrifierStopEvent>(e => log.Add("wire off"));
			events.Subscribe<ElectrifyStopEvent>(e => log.Add("metal off"));
			var metal = Object.FindObjectOfType<MetalBox>();
			game.Turn(0, 1);

			// Turned off after the metal went live in the first turn; the wire's stop event comes
			// before the metal's.
			Object.FindObjectOfType<Electrifier>().IsOn = false;
			game.Turn(1, 0);

			Assert.Equal(new[] { "wire off", "metal off" }, log);
			Assert.False(game.Died);
			// The player stands on the dead metal's surface.
			Assert.Equal(new Vector3(1, 0, 1), GameHarness.PlayerAt);
			Assert.False(metal.Electrified);
			Assert.Null(metal.transform.Find("Current"));
		}

		[Fact]
		public void SwimmingIntoWaterThatAWireMakesLiveKills()
		{
			var game = GameHarness.BootToWait(() => {
				GameHarness.Floor(1, 1);
				// Water at y -2 with the wire at y -1 above it: moving east drops the player to
				// (1, -1, 0), the wire's cell.
				GameHarness.Element<Water>("Water", new Vector3(1, -2, 0));
				GameHarness.Element<Electrifier>("Wire", new Vector3(1, -1, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});

			game.Turn(1, 0);

			Assert.True(game.Died);
			Assert.True(Object.FindObjectOfType<Water>().Electrified);
			Assert.Equal(new Vector3(1, -1, 0), GameHarness.PlayerAt);
		}

		/// <summary>
		/// Floor at x 0..3 (z 0) and at (0, 0, 1), where the player starts; a cart at x 1 and
		/// lightning two cells behind it, in its line.
		/// </summary>
		[Fact]
		public void LightningIsAnchoredToACartInReachAndRollsOnWithItWhenPushed()
		{
			var game = GameHarness.BootToWait(() => {
				GameHarness.Floor(4, 1);
				GameHarness.Element<Surface>("Start", new Vector3(0, -1, 1));
				// The cart at (1, 0, 0) is in line with the lightning at (1, 0, 2), two cells
				// along z.
				GameHarness.Animated<ShoppingCart>(new Vector3(1, 0, 0));
				GameHarness.Element<Lightning>("Lightning", new Vector3(1, 0, 2));
				GameHarness.PlayerStart(new Vector3(0, 0, 1));
			});
			var strikes = 0;
			GameHarness.Get<GlobalEvents>().Subscribe<LightningEvent>(e => strikes++);
			var cart = Object.FindObjectOfType<ShoppingCart>();
			var lightning = Object.FindObjectOfType<Lightning>();

			// The move to (0, 0, 0) brings the cart in reach: one strike, and the lightning
			// becomes the cart's child one cell above it.
			game.Turn(0, -1);
			Assert.Equal(1, strikes);
			Assert.Same(cart.transform, lightning.transform.parent);
			Assert.Equal(new Vector3(1, 1, 0), lightning.Position);

			// Tapping (2, 0, 0) pushes the cart from x 1 to x 3; the lightning and its graph node
			// go along, with no second strike.
			game.Tap(2, 0, 0);
			Assert.Equal(new Vector3(3, 0, 0), cart.Position);
			Assert.Equal(new Vector3(3, 1, 0), lightning.Position);
			Assert.Equal(new Vector3(3, 1, 0), GameHarness.Get<World>().Graph.GetNode(lightning).Position);
			Assert.Equal(1, strikes);
			Assert.False(game.Died);
		}

		[Fact]
		public void EnteringADeathBoxKillsAndWithoutACheckpointTheHudsReplayReloadsTheMission()
		{
			var game = GameHarness.BootToWait(() => {
				GameHarness.Floor(2, 1);
				GameHarness.Element<DeathBox>("Pit", new Vector3(1, 0, 0));
				// Live metal, whose loops play in 3D until the replay frees their players.
				GameHarness.Element<MetalBox>("Metal", new Vector3(0, -1, 1));
				GameHarness.Element<Electrifier>("Wire", new Vector3(0, 0, 1));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var highlight = GameObject.Find("ReplayButton").transform.Find("Highlight").gameObject;
			// The replay highlight is off while the player lives.
			Assert.False(highlight.activeInHierarchy);

			game.Turn(1, 0);
			// 30 frames, one second at the fixed step, before the dead state is checked.
			GameHarness.Frames(30);

			Assert.True(game.Died);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
			Assert.Equal("Dead", MissionState);
			Assert.True(highlight.activeInHierarchy);

			game.Died = false;
			game.Waiting = false;
			// With no checkpoint taken, the HUD's replay button starts the mission over from the
			// start.
			Host.Tap(GameObject.Find("ReplayButton").transform.position);
			Assert.True(game.RunUntilTurnEnds());
			Assert.True(GameHarness.Player.Alive);
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
			Assert.Equal("Interpret", MissionState);
			Assert.False(GameObject.Find("ReplayButton").transform.Find("Highlight").gameObject.activeInHierarchy);
			// The mission's music and ambience start again in 2D, as at boot.
			GameHarness.Frames(30);
			// In Unity a spatialBlend of 0 is fully 2D.
			var tracks = Object.FindObjectsOfType<AudioSource>().Where(source => source.isPlaying && (source.clip.name == "MusicDubai" || source.clip.name == "AmbienceDubai"));
			Assert.Equal(2, tracks.Count());
			Assert.All(tracks, track => Assert.Equal(0f, track.spatialBlend));
		}

		/// <summary>
		/// Floor at x 0, ice at x 1, and at x 2 ice under a death box or a live metal floor.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ADeathMidSlideEndsTheSlideWithItsStopEventAndNoEndOfSlideClip(bool liveMetal)
		{
			var game = GameHarness.BootToWait(() => {
				// With live metal the metal box is the floor at x 2, so only x 0 and x 1 are
				// tiles; every tile past x 0 is ice.
				for (int x = 0; x < (liveMetal ? 2 : 3); x++) {
					GameHarness.Tile(x, 0, x > 0);
				}
				if (liveMetal) {
					GameHarness.Element<MetalBox>("Metal", new Vector3(2, -1, 0));
					GameHarness.Element<Electrifier>("Wire", new Vector3(2, 0, 0));
				} else {
					GameHarness.Element<DeathBox>("Pit", new Vector3(2, 0, 0));
				}
				GameHarness.PlayerStart(Vector3.zero);
			});
			var states = new List<int>();
			// Animator states are recorded by hash, to check the exit-from-ice state is never
			// entered.
			GameHarness.Player.Model.GetComponentInChildren<Animator>().StateEntered += (layer, hash) => states.Add(hash);
			var stops = 0;
			GameHarness.Get<GlobalEvents>().Subscribe<SlideStopEvent>(e => stops++);

			// One move east starts a slide over the ice that ends at x 2.
			game.Turn(1, 0);
			GameHarness.Frames(30);

			Assert.True(game.Died);
			Assert.Equal(new Vector3(2, 0, 0), GameHarness.PlayerAt);
			// The death stops the slide exactly once, and the slide loop clip is not left playing.
			Assert.Equal(1, stops);
			Assert.DoesNotContain(Object.FindObjectsOfType<AudioSource>(), source => source.clip != null && source.clip.name == "SlidePlayerLoop" && source.isPlaying);
			Assert.DoesNotContain(AnimationConstants.EXIT_ICE_HASH, states);
		}

		[Fact]
		public void HasCheckpointRuleHoldsOnceACheckpointWasEnteredAndDuringAReplay()
		{
			var game = GameHarness.BootToWait(LiveMetalLevel);
			// The rule is built by hand and given the player and the replay service directly.
			var rule = new HasCheckpointRule();
			var replay = GameHarness.Get<ReplayService>();
			rule.InjectDependencies(GameHarness.Player, replay);
			var activated = new List<Node>();
			var validOnRetry = new List<bool>();
			var events = GameHarness.Get<GlobalEvents>();
			events.Subscribe<CheckpointActivatedEvent>(e => activated.Add(e.CheckpointNode));
			events.Subscribe<RetryEvent>(e => validOnRetry.Add(rule.Valid));
			Assert.False(rule.Valid);

			// Onto the checkpoint, off and back on: it activates only once.
			game.Turn(0, 1);
			game.Turn(0, -1);
			game.Turn(0, 1);
			Assert.True(rule.Valid);
			Assert.Equal(new Vector3(0, 0, 1), Assert.Single(activated).SurfacePosition);

			// Clearing the player's checkpoint makes the rule fail again.
			GameHarness.Player.ResetCheckpoint();
			Assert.False(rule.Valid);
			game.Waiting = false;
			// During the replay the rule holds, as recorded at the retry event; afterwards it
			// fails and the player is back at the start, since no checkpoint is left.
			replay.Replay();
			Assert.True(game.RunUntilTurnEnds());

			Assert.Equal(new[] { true }, validOnRetry);
			Assert.False(rule.Valid);
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
		}
	}
}
