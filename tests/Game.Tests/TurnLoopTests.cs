using System.Collections.Generic;
using Game;
using Sticky.Utils.Events;
using Sticky.Utils.InputHandling;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// A turn from swipe to recomputed links, walking (also onto ice and on and off a floating
	/// box) and the exit, through the game as the start runs it.
	/// </summary>
	public class TurnLoopTests : GameTest
	{
		/// <summary>
		/// The harness's corridor with ice at (1, 1) and (1, 2), then floor at (1, 3).
		/// </summary>
		private static void Corridor()
		{
			GameHarness.Corridor();
			// z 1 and 2 are ice, z 3 is floor.
			for (int z = 1; z < 4; z++) {
				GameHarness.Tile(1, z, z < 3);
			}
		}

		/// <summary>
		/// Boots the corridor up to the first wait; the commands performed after are added to the list.
		/// </summary>
		private static GameHarness BootCorridor(List<IPuzzleCommand> commands = null)
		{
			var game = GameHarness.BootToWait(Corridor);
			if (commands != null) {
				// Subscribing after the boot leaves the start's command out of the list.
				GameHarness.Get<GlobalEvents>().Subscribe<PerformCommandEvent>(e => commands.Add(GameHarness.Player.Command));
			}
			return game;
		}

		[Fact]
		public void ASwipeTowardAFreeFloorWalksOneNodeThenTheLinksAreRecomputedAndTheLoopWaitsAgain()
		{
			var commands = new List<IPuzzleCommand>();
			var game = BootCorridor(commands);
			// The scope's start validated the input too: the first turn replaces it.
			Assert.IsType<WalkInput>(Assert.Single(GameHarness.Player.Inputs));
			var recomputed = 0;
			// Counting starts after the boot, so 1 means one recompute for the turn.
			GameHarness.Get<World>().Graph.OnRecomputeComplete += () => recomputed++;

			game.Swipe(1, 0);

			Assert.True(game.RunUntilTurnEnds());
			Assert.True(game.Waiting);
			var walk = Assert.IsType<WalkCommand>(Assert.Single(commands));
			Assert.True(walk.Completed);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.Player.Model.transform.position);
			Assert.Equal(1, recomputed);
		}

		[Fact]
		public void ASwipeTowardNothingLeavesThePlayerAndTheNextSwipeStillWalks()
		{
			var commands = new List<IPuzzleCommand>();
			var game = BootCorridor(commands);

			// Nothing lies at -z, so no command runs; the frames give one time to show up.
			game.Swipe(0, -1);
			GameHarness.Frames(60);
			Assert.Empty(commands);
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);

			game.Turn(1, 0);
			Assert.IsType<WalkCommand>(Assert.Single(commands));
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
		}

		[Fact]
		public void WalkingOntoTheExitWinsAndTheFlowLeavesTheLoop()
		{
			var commands = new List<IPuzzleCommand>();
			var game = BootCorridor(commands);
			var chapterSelect = false;
			GameHarness.Get<GlobalEvents>().Subscribe<GoToChapterSelectEvent>(e => chapterSelect = true);

			// Three walks reach the exit; the loop stops early if the game is won before that.
			for (int step = 0; step < 3 && !game.Won; step++) {
				game.Turn(1, 0);
			}
			// These frames let the flow leave the loop and ask for chapter select.
			GameHarness.Frames(10);

			Assert.True(game.Won);
			Assert.True(chapterSelect);
			Assert.IsType<ExitCommand>(commands[commands.Count - 1]);
			// Three walks and the exit command.
			Assert.Equal(4, commands.Count);
		}

		[Fact]
		public void WalkingOntoIcePlaysTheEnterIceAnimationInsteadOfTheWalkThenSlidesOffTheIce()
		{
			var game = BootCorridor();
			game.Turn(1, 0);
			var states = new List<int>();
			// Hooked after the first walk, so only the ice states are recorded.
			GameHarness.Player.Model.GetComponentInChildren<Animator>().StateEntered += (layer, hash) => states.Add(hash);
			var slides = new List<IInteractionEvent>();
			GameHarness.Get<GlobalEvents>().Subscribe<SlideStartEvent>(slides.Add);
			GameHarness.Get<GlobalEvents>().Subscribe<SlideStopEvent>(slides.Add);

			// The step onto ice at (1, 0, 1) slides on across (1, 0, 2) and stops on the floor at
			// (1, 0, 3).
			game.Turn(0, 1);

			Assert.Equal(new Vector3(1, 0, 3), GameHarness.PlayerAt);
			Assert.Equal(new Vector3(1, 0, 3), GameHarness.Player.Model.transform.position);
			Assert.False(GameHarness.Player.HasMomentum);
			Assert.Equal(Vector3.forward, GameHarness.Player.Model.transform.forward);
			Assert.Equal(new[] { AnimationConstants.ENTER_ICE_HASH, AnimationConstants.EXIT_ICE_HASH }, states);
			Assert.Collection(slides, start => Assert.IsType<SlideStartEvent>(start), stop => Assert.IsType<SlideStopEvent>(stop));
			Assert.All(slides, slide => Assert.Same(GameHarness.Player, slide.InteractionInfo.Get<PlayerInfo>().Player));
		}

		[Fact]
		public void WalkingOntoAndOffABoxPushedIntoWaterDrivesTheFloatingBoxsAnimator()
		{
			var game = GameHarness.BootToWait(() => {
				GameHarness.Floor(1, 2);
				GameHarness.Element<Water>("Water", new Vector3(0, -2, 2));
				GameHarness.Animated<Box>(new Vector3(0, 0, 1));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var box = Object.FindObjectOfType<Box>();
			var raftStates = new List<int>();
			box.GetComponentInChildren<Animator>().StateEntered += (layer, hash) => raftStates.Add(hash);

			// Tapping beyond the box pushes it from z 1 into the water at z 2, where it floats.
			game.Tap(0, 0, 2);
			Assert.True(box.IsFloating);
			game.Turn(0, 1);
			// The first turn steps to z 1, the second jumps onto the floating box.
			game.Turn(0, 1);
			Assert.Equal(new Vector3(0, 0, 2), GameHarness.PlayerAt);
			Assert.Contains(raftStates, hash => hash == AnimationConstants.JUMP_FLOATING_LONG_HASH || hash == AnimationConstants.JUMP_FLOATING_WIDE_HASH);

			game.Turn(0, -1);
			Assert.Equal(new Vector3(0, 0, 1), GameHarness.PlayerAt);
			Assert.Contains(AnimationConstants.WALK_HASH, raftStates);
		}

		[Fact]
		public void SwipesDuringTheEnvironmentPhaseSpeedTimeUpUntilItEnds()
		{
			var game = BootCorridor();
			// The environment phase is built by hand so it stays active while swiping.
			var environment = new ExecuteEnvironmentAction();
			environment.InjectDependencies(GameHarness.Get<World>(), GameHarness.Get<GlobalEvents>(), GameHarness.Get<SwipeQueue>());
			environment.OnActivate();

			game.Swipe(0, -1);
			// The first swipe leaves time at normal speed; only the second one speeds it up.
			Assert.Equal(1f, Time.timeScale);
			game.Swipe(0, -1);
			Assert.True(Time.timeScale > 1f);

			environment.OnDeactivate();
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
