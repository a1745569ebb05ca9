using System;
using System.Collections.Generic;
using Game;
using Sticky.Utils.Events;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Climb (an electrified destination kills), stairs, water with a held hammer, and fall,
	/// through the game as the start runs it.
	/// </summary>
	public class MoveTests : GameTest
	{
		private readonly List<IPuzzleCommand> commands = new List<IPuzzleCommand>();
		private readonly List<int> states = new List<int>();

		/// <summary>
		/// Boots the level up to the first wait and records the commands and the player's states.
		/// </summary>
		private GameHarness Boot(Action buildLevel)
		{
			var game = GameHarness.BootToWait(buildLevel);
			GameHarness.Get<GlobalEvents>().Subscribe<PerformCommandEvent>(e => commands.Add(GameHarness.Player.Command));
			GameHarness.Player.Model.GetComponentInChildren<Animator>().StateEntered += (layer, hash) => states.Add(hash);
			return game;
		}

		/// <summary>
		/// Commands performed, by type, each completed.
		/// </summary>
		private void AssertCommands(params Type[] types)
		{
			Assert.Equal(types, commands.ConvertAll(command => command.GetType()));
			Assert.All(commands, command => Assert.True(command.Completed));
		}

		[Fact]
		public void ThePlayerClimbsUpAStepAndJumpsBackDown()
		{
			var game = Boot(() => {
				GameHarness.Floor(2, 1);
				GameHarness.Element<Surface>("Block", new Vector3(1, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});

			game.Turn(1, 0);
			Assert.Equal(new Vector3(1, 1, 0), GameHarness.PlayerAt);

			game.Turn(-1, 0);
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
			Assert.Equal(Vector3.zero, GameHarness.Player.Model.transform.position);
			Assert.Equal(new[] { AnimationConstants.CLIMB_WIDE_HASH, AnimationConstants.JUMP_DOWN_HASH }, states);
			AssertCommands(typeof(ClimbCommand), typeof(ClimbCommand));
		}

		/// <summary>
		/// A wire lies on the box; the player's first step, onto the floor beside it, gives the
		/// environment a turn to make the box live.
		/// </summary>
		[Fact]
		public void AClimbOntoAnElectrifiedBoxKillsAndLeavesThePlayerOffIt()
		{
			var game = Boot(() => {
				GameHarness.Floor(1, 2);
				GameHarness.Element<MetalBox>("Metal box", new Vector3(1, 0, 0));
				GameHarness.Element<Electrifier>("Wire", new Vector3(1, 1, 0));
				GameHarness.PlayerStart(new Vector3(0, 0, 1));
			});
			game.Turn(0, -1);
			Assert.True(UnityEngine.Object.FindObjectOfType<MetalBox>().Electrified);
			commands.Clear();

			game.Turn(1, 0);
			GameHarness.Frames(60);

			Assert.True(game.Died);
			Assert.False(GameHarness.Player.Alive);
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
			Assert.Contains(AnimationConstants.ELECTROCUTE_INTERACT_HASH, states);
			AssertCommands(typeof(ClimbCommand));
		}

		[Fact]
		public void ThePlayerGoesUpAFlightOfStairsAndOffIt()
		{
			var game = Boot(() => {
				GameHarness.Floor(1, 1);
				var stairs = GameHarness.Element<Stairs>("Stairs", new Vector3(1, 0, 0));
				JsonUtility.FromJsonOverwrite("{\"nodeOffsets\":[{\"x\":0,\"y\":0.5,\"z\":0},{\"x\":1,\"y\":1.5,\"z\":0}]}", stairs);
				GameHarness.Element<Surface>("Landing", new Vector3(3, 1, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});

			for (int step = 0; step < 3; step++) {
				game.Turn(1, 0);
			}

			Assert.Equal(new Vector3(3, 2, 0), GameHarness.PlayerAt);
			AssertCommands(typeof(EnterStairsCommand), typeof(TraverseStairsCommand), typeof(ExitStairsCommand));
			Assert.Equal(new[] { AnimationConstants.CLIMB_STAIRS_UP_BOTTOM_HASH, AnimationConstants.CLIMB_STAIRS_UP_HASH, AnimationConstants.CLIMB_STAIRS_UP_TOP_HASH },
				states);
		}

		[Fact]
		public void ThePlayerHoldingTheHammerLeavesItOnTheBankSwimsAndClimbsOut()
		{
			var game = Boot(() => {
				GameHarness.Floor(1, 1);
				GameHarness.Element<Water>("Water 1", new Vector3(1, -2, 0));
				GameHarness.Element<Water>("Water 2", new Vector3(2, -2, 0));
				GameHarness.Element<Surface>("Far bank", new Vector3(3, -1, 0));
				GameHarness.Element<Surface>("Under hammer", new Vector3(0, -1, 1));
				var tool = GameHarness.Element<Hammer>("Hammer", new Vector3(0, 0, 1));
				GameHarness.SetField(tool, "gizmoRoot", tool.transform);
				GameHarness.PlayerStart(Vector3.zero);
			});
			game.Tap(0, 0, 1);
			Assert.True(GameHarness.Player.Inventory.Has<Hammer>());
			states.Clear();

			game.Turn(1, 0);
			Assert.Equal(new Vector3(1, -1, 0), GameHarness.PlayerAt);
			Assert.False(GameHarness.Player.Inventory.Has<Hammer>());
			var hammer = UnityEngine.Object.FindObjectOfType<Hammer>();
			Assert.Null(hammer.transform.parent);
			Assert.Equal(Vector3.zero, GameHarness.Get<World>().Graph.GetNode(hammer).Position);
			Assert.Equal(new[] { AnimationConstants.DROP_TOOL_HASH, AnimationConstants.ENTER_WATER_HASH }, states);

			game.Turn(1, 0);
			game.Turn(1, 0);
			Assert.Equal(new Vector3(3, 0, 0), GameHarness.PlayerAt);
			AssertCommands(typeof(PickUpCommand), typeof(EnterWaterCommand), typeof(SwimCommand), typeof(ExitWaterCommand));
		}

		/// <summary>
		/// A tower three steps high on a row of floor; on its left the floor has a box on it.
		/// </summary>
		private GameHarness BootTower()
		{
			return Boot(() => {
				for (int x = -2; x <= 2; x++) {
					GameHarness.Element<Surface>("Floor " + x, new Vector3(x, -1, 0));
				}
				for (int y = 0; y < 3; y++) {
					GameHarness.Element<Surface>("Tower " + y, new Vector3(0, y, 0));
				}
				GameHarness.Element<Box>("Box", new Vector3(-1, 0, 0));
				GameHarness.PlayerStart(new Vector3(0, 3, 0));
			});
		}

		/// <summary>
		/// Right, the player falls to the lower floor; left, onto the box standing on it.
		/// </summary>
		[Theory]
		[InlineData(1, 0)]
		[InlineData(-1, 1)]
		public void ThePlayerFallsOntoWhatStandsHighestBelow(int direction, int landingHeight)
		{
			var game = BootTower();

			game.Turn(direction, 0);

			Assert.Equal(new Vector3(direction, landingHeight, 0), GameHarness.PlayerAt);
			AssertCommands(typeof(FallCommand));
		}
	}
}
