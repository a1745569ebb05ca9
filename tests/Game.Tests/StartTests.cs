using System.Collections.Generic;
using Sticky.Utils.Events;
using Sticky.Utils.Flow;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The start: services, the main flow from boot into the demo mission and back, the scope and
	/// the layers' channels.
	/// </summary>
	public class StartTests : GameTest
	{
		[Fact]
		public void BootReachesTheMissionAndWaitsWithThePlayerOnItsStart()
		{
			var harness = GameHarness.Boot(() => {
				GameHarness.Floor(3, 2);
				GameHarness.PlayerStart(new Vector3(1, 0, 1));
				new GameObject("Level UI").AddComponent<ChannelProbe>();
			});

			Assert.True(harness.RunUntilTurnEnds());
			Assert.True(harness.Waiting);
			Assert.Equal("Mission", MainLayer.StateMachine.CurrentState);
			Assert.Equal("Floor 1,1", GameHarness.Player.CurrentNode.SourceElement.name);
			Assert.Equal(new Vector3(1, 0, 1), GameHarness.Player.Model.transform.position);
			// The scene's components are injected from the mission's layer.
			Assert.Same(MissionLayer.Channel, Object.FindObjectOfType<ChannelProbe>().Channel);
		}

		[Fact]
		public void OnlyAFirstTimeUserGoesThroughSelectFirstTimeUserLevel()
		{
			var folder = GameHarness.NewDataFolder();

			var first = MainStatesUntilWaiting(folder);
			var second = MainStatesUntilWaiting(folder);

			Assert.Equal(new[] { "Boot", "FirstTimeUser", "PreInitialize", "Loading", "LoadMission", "Mission" }, first);
			Assert.Equal(new[] { "Boot", "PreInitialize", "Loading", "LoadMission", "Mission" }, second);
		}

		[Fact]
		public void AWinLeavesTheMissionForChapterSelectAndPlayLoadsItAgain()
		{
			var harness = GameHarness.Boot(SmallLevel);
			// Registered before the mission's scope begins: they start after the game's scoped
			// services (BlockGameInputService already blocks) and stop before them.
			var log = new List<string>();
			GlobalServiceLocator.Instance.Register(new Recorder("a", log));
			GlobalServiceLocator.Instance.Register(new Recorder("b", log));
			Assert.True(harness.RunUntilTurnEnds());

			harness.Turn(1, 0);
			Assert.True(harness.Won);
			Assert.True(RunUntilMainState("ChapterSelect"));

			Assert.Null(GameHarness.Player.CurrentNode);
			Assert.Null(GameHarness.Get<World>().Graph);
			Assert.False(GameHarness.Get<BlockGameInputService>().Blocked);
			Assert.Empty(Object.FindObjectsOfType<LevelExit>());
			Assert.Equal(new[] { "start a blocked", "start b blocked", "stop b blocked", "stop a blocked" }, log);

			harness.Won = false;
			harness.Waiting = false;
			GameHarness.Get<GlobalEvents>().Invoke(new PlayEvent());
			Assert.True(harness.RunUntilTurnEnds());
			Assert.Equal("Mission", MainLayer.StateMachine.CurrentState);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
			Assert.Single(Object.FindObjectsOfType<LevelExit>());
			Assert.Equal(6, log.Count);
		}

		[Fact]
		public void AfterADeathReloadLeavesTheLevelAndLoadsTheMissionAgain()
		{
			var harness = GameHarness.BootToWait(SmallLevel);
			harness.Turn(-1, 0);

			GameHarness.Player.Kill();
			Assert.True(harness.Died);
			Assert.True(RunUntilState(MissionLayer, "Dead"));
			harness.Died = false;
			harness.Waiting = false;
			GameHarness.Get<GlobalEvents>().Invoke(new ReloadEvent());
			Assert.True(harness.RunUntilTurnEnds());

			Assert.True(harness.Waiting);
			Assert.True(GameHarness.Player.Alive);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
			Assert.Single(Object.FindObjectsOfType<LevelExit>());
		}

		[Fact]
		public void AFirstTimeUserWhoWaitsWithAWalkAvailableIsHintedAndTheHintTakesTheSwipe()
		{
			var folder = GameHarness.NewDataFolder();
			var harness = GameHarness.BootToWait(SmallLevel, folder);
			Assert.True(RunUntilState(MissionLayer, "Hint"));
			harness.Turn(-1, 0);
			Assert.Equal(new Vector3(0, 0, 0), GameHarness.PlayerAt);

			GameHarness.BootToWait(SmallLevel, folder);
			Assert.False(RunUntilState(MissionLayer, "Hint"));
		}

		/// <summary>
		/// Two floor tiles, the exit to their right and the player on the second tile.
		/// </summary>
		private static void SmallLevel()
		{
			GameHarness.Floor(2, 1);
			GameHarness.Element<LevelExit>("Exit", new Vector3(2, -1, 0));
			GameHarness.PlayerStart(new Vector3(1, 0, 0));
		}

		private static LayerActivator MainLayer
		{
			get { return GameHarness.Get<FlowLayerService>().Stack.Layers[0]; }
		}

		private static LayerActivator MissionLayer
		{
			get { return GameHarness.Get<FlowLayerService>().Stack.Layers[1]; }
		}

		/// <summary>
		/// Boots on the data folder and lists the main flow's states, one entry per state entered,
		/// until the mission waits for input.
		/// </summary>
		private static List<string> MainStatesUntilWaiting(string folder)
		{
			var harness = GameHarness.Boot(SmallLevel, folder);
			var states = new List<string> { MainLayer.StateMachine.CurrentState };
			for (int i = 0; i < GameHarness.MAX_FRAMES && !harness.Waiting; i++) {
				Host.Frame();
				var state = MainLayer.StateMachine.CurrentState;
				if (state != states[states.Count - 1]) {
					states.Add(state);
				}
			}
			Assert.True(harness.Waiting);
			return states;
		}

		private static bool RunUntilMainState(string state)
		{
			return RunUntilState(MainLayer, state);
		}

		private static bool RunUntilState(LayerActivator layer, string state)
		{
			for (int i = 0; i < GameHarness.MAX_FRAMES && layer.StateMachine.CurrentState != state; i++) {
				Host.Frame();
			}
			return layer.StateMachine.CurrentState == state;
		}

		/// <summary>
		/// A scoped service that logs its Start and Stop, and whether game input was blocked then.
		/// </summary>
		private class Recorder : IScopedService
		{
			private readonly string name;
			private readonly List<string> log;

			public Recorder(string name, List<string> log)
			{
				this.name = name;
				this.log = log;
			}

			public void Start()
			{
				log.Add("start " + name + Blocked());
			}

			public void Stop()
			{
				log.Add("stop " + name + Blocked());
			}

			private static string Blocked()
			{
				var service = GameHarness.Get<BlockGameInputService>();
				return service != null && service.Blocked ? " blocked" : "";
			}
		}
	}

	/// <summary>
	/// A scene component: keeps the IEventDispatcher it is injected with.
	/// </summary>
	public class ChannelProbe : MonoBehaviour
	{
		public IEventDispatcher Channel { get; private set; }

		private void InjectDependencies(IEventDispatcher channel)
		{
			Channel = channel;
		}
	}
}
