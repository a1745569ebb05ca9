using System.Collections.Generic;
using System.Linq;
using Sticky.Utils;
using Sticky.Utils.CameraControl;
using Sticky.Utils.Events;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The objectives of the demo mission (1-1) from its data, mission unlocking, the ISS popup,
	/// the mission choice and the loading screen, through the game's start.
	/// </summary>
	public class ObjectiveTests : GameTest
	{
		/// <summary>
		/// Booting twice with the same data folder keeps the saved progress of the first boot.
		/// </summary>
		private static GameHarness Boot(string folder = null)
		{
			return GameHarness.BootToWait(GameHarness.Corridor, folder);
		}

		private static LayerActivator MainLayer { get { return GameHarness.Get<FlowLayerService>().Stack.Layers[0]; } }

		/// <summary>
		/// Walks right onto the exit, then runs frames until the main flow is at chapter select.
		/// </summary>
		private static void Win(GameHarness game)
		{
			// The corridor's exit is at most four steps away; the loop stops as soon as the game
			// is won.
			for (int step = 0; step < 4 && !game.Won; step++) {
				game.Turn(1, 0);
			}
			Assert.True(game.Won);
			// Frames for the main flow to pass from the win to chapter select.
			GameHarness.Frames(10);
			Assert.Equal("ChapterSelect", MainLayer.StateMachine.CurrentState);
		}

		private static T Objective<T>(string mission = "1-1") where T : Objective
		{
			// Single throws unless the mission has exactly one current objective of that type.
			return GameHarness.Get<MissionObjectiveService>().GetCollection(mission).CurrentObjectives.OfType<T>().Single();
		}

		private static MissionDatabase.MissionData Mission(string id)
		{
			return GameHarness.Get<MissionDatabase>().GetMission(id);
		}

		[Fact]
		public void WinningCompletesTheMissionWhichStaysCompletedAfterARestartAndMakesTheNextMissionPlayable()
		{
			var folder = GameHarness.NewDataFolder();
			var game = Boot(folder);
			var unlocked = GameHarness.Get<MissionUnlockedService>();
			// Mission 1-2 is locked until 1-1 is won.
			Assert.False(unlocked.CanMissionBePlayed(Mission("1-2")));

			Win(game);

			var mission = Objective<CompleteMissionObjective>();
			Assert.True(mission.Completed && mission.Awarded);
			Assert.True(Objective<UseLessMovesObjective>().Completed);
			Assert.False(Objective<CollectItemObjective>().Completed);
			Assert.True(unlocked.CanMissionBePlayed(Mission("1-2")));

			Boot(folder);
			Assert.True(GameHarness.Get<MissionUnlockedService>().IsMissionCompleted(Mission("1-1")));
			Assert.True(GameHarness.Get<MissionUnlockedService>().CanMissionBePlayed(Mission("1-2")));
			// No item was used during the first run, so this award is read back from the saved
			// data.
			Assert.True(Objective<DontUseItemObjective>().Awarded);
		}

		/// <summary>
		/// The corridor with items to collect beside its first tiles.
		/// </summary>
		private static void CorridorWithItems(int count)
		{
			GameHarness.Corridor();
			for (int x = 0; x < count; x++) {
				var item = GameHarness.Element<Collectible>("Item", new Vector3(x, 0, 1));
				// The item's own transform is its gizmo root, so a tap at its cell reaches it.
				GameHarness.SetField(item, "gizmoRoot", item.transform);
			}
		}

		[Fact]
		public void ACollectObjectiveCountsTwoCollectedItemsAndCompletesOnTheWin()
		{
			var game = GameHarness.BootToWait(() => CorridorWithItems(2));
			var collect = Objective<CollectItemObjective>();

			game.Tap(0, 0, 1);
			game.Turn(1, 0);
			game.Tap(1, 0, 1);

			// The value counts the items collected, as a float.
			Assert.Equal(2f, collect.CurrentValue);
			// Collecting is not enough; the objective completes only on the win.
			Assert.False(collect.Completed);
			Win(game);
			Assert.True(collect.Completed && collect.Awarded);
		}

		[Fact]
		public void AUseNoItemObjectiveFailsOnceAnItemIsUsedAndARetryRestoresTheCountOfTheCheckpoint()
		{
			var game = Boot();
			var events = GameHarness.Get<GlobalEvents>();
			var noItem = Objective<DontUseItemObjective>();
			// The checkpoint is both added to the player and announced by event, so a retry goes
			// back to the count held there, 0 here.
			GameHarness.Player.AddCheckpoint(GameHarness.Player.CurrentNode);
			events.Invoke(new CheckpointActivatedEvent(GameHarness.Player.CurrentNode));

			events.Invoke(new ItemUsedEvent());
			Assert.Equal(1f, noItem.CurrentValue);
			// ReplayService.Replay raises RetryEvent first, before it reloads the mission.
			events.Invoke(new RetryEvent());
			Assert.Equal(0f, noItem.CurrentValue);

			events.Invoke(new ItemUsedEvent());
			Win(game);
			// The use after the retry fails the objective even though the mission itself
			// completes.
			Assert.False(noItem.Completed);
			Assert.True(Objective<CompleteMissionObjective>().Completed);
		}

		[Fact]
		public void PastTheMoveBudgetTheObjectiveFailsAndTheISSMissionStaysLockedUntilEnoughDubaiObjectivesAreAwarded()
		{
			var folder = GameHarness.NewDataFolder();
			var game = GameHarness.BootToWait(() => CorridorWithItems(1), folder);
			var iss = Mission("4-1");
			// Mission 4-1 is locked by the Dubai chapter.
			Assert.Equal(MissionChapter.Dubai, GameHarness.Get<MissionUnlockedService>().GetLockingChapter(iss));

			// Four moves against a budget of three: a pick-up and three steps to the exit.
			game.Tap(0, 0, 1);
			Win(game);

			Assert.False(Objective<UseLessMovesObjective>().Completed);
			// Two of Dubai's six objectives are awarded; the ISS mission asks for half of them.
			var progression = GameHarness.Get<MissionUnlockedService>().GetObjectiveProgression(MissionChapter.Dubai);
			Assert.Equal(2, progression.completedObjectives);
			// Two of six objectives is 33.3 percent, reported as 33.
			Assert.Equal(33f, progression.Percentage);
			// Two awarded objectives is less than the three the ISS mission needs.
			Assert.False(GameHarness.Get<MissionUnlockedService>().IsMissionUnlockedByData(iss));
			// Chapter select shows the ISS popup once on this device.
			var popup = Object.FindObjectOfType<NewLocationPopup>();
			Host.Tap(popup.transform.Find("Yes").position);
			// Its outro plays first.
			GameHarness.Frames(5);
			Assert.True(popup);
			GameHarness.Frames(20);
			Assert.NotNull(Object.FindObjectOfType<ChapterSelectController>());
			// Answering yes switches the chapter select to the ISS chapter.
			Assert.Equal(MissionChapter.ISS, GameHarness.Get<ChapterSelectionService>().Chapter);
			Assert.False(popup);

			// A second run in the same folder: three moves now keep within the budget, which makes
			// three awarded objectives, enough for the ISS mission.
			game = Boot(folder);
			Win(game);

			Assert.True(Objective<UseLessMovesObjective>().Awarded);
			Assert.True(GameHarness.Get<MissionUnlockedService>().CanMissionBePlayed(iss));
			Assert.Null(Object.FindObjectOfType<NewLocationPopup>());
		}

		/// <summary>
		/// From chapter select, plays the mission up to its first wait.
		/// </summary>
		private static void Play(GameHarness game, string id)
		{
			GameHarness.Get<MissionSelectionService>().SetCurrentMission(Mission(id));
			GameHarness.Get<GlobalEvents>().Invoke(new PlayEvent());
			// Both flags are cleared so the run waits for the new mission's first wait rather than
			// the old one's.
			game.Won = game.Waiting = false;
			Assert.True(game.RunUntilTurnEnds());
		}

		[Fact]
		public void WinningAChaptersLastMissionCompletesTheChapterAndAnISSMissionAsksForAllOfItsObjectivesAwarded()
		{
			var game = Boot();
			// Missions 1-2 and 4-1 load these scene names; both get the corridor here.
			Host.RegisterScene("Dubai2", GameHarness.Corridor);
			Host.RegisterScene("ISS1", GameHarness.Corridor);
			Win(game);
			Play(game, "1-2");
			Win(game);
			Assert.True(Objective<CompleteFirstChapterObjective>("1-2").Completed);

			Play(game, "4-1");
			Win(game);
			// Mission 4-1 asks for every objective of chapter one awarded, and the collect
			// objective of 1-1 is not.
			Assert.False(Objective<CompleteAllObjectivesForChapterOneObjective>("4-1").Completed);

			// With no mission given this is the collect objective of mission 1-1.
			Objective<CollectItemObjective>().ForceComplete();
			Play(game, "4-1");
			Win(game);
			Assert.True(Objective<CompleteAllObjectivesForChapterOneObjective>("4-1").Completed);
		}

		/// <summary>
		/// Taps the chapter select's button of the mission where it is drawn.
		/// </summary>
		private static void Press(string id)
		{
			// Single fails if no button, or more than one, shows this identifier.
			Host.Tap(Object.FindObjectsOfType<LevelButton>().Single(b => b.transform.Find("Identifier").GetComponent<Text>().text == id).transform.position);
		}

		[Fact]
		public void ChapterSelectOffersEveryMissionStartsNoLockedOneAndPlaysAnOpenOneThroughItsLoadingScreen()
		{
			var game = Boot();
			Win(game);
			Host.RegisterScene("Dubai2", GameHarness.Corridor);
			// Every mission gets a button, the locked ones included.
			Assert.Equal(GameHarness.Get<MissionDatabase>().GetMissions().Count, Object.FindObjectsOfType<LevelButton>().Length);
			// The ISS popup over it goes first.
			Host.Tap(Object.FindObjectOfType<NewLocationPopup>().transform.Find("No").position);
			GameHarness.Frames(25);
			var logged = new List<string>();
			Application.logMessageReceivedThreaded += (message, stackTrace, type) => logged.Add(message);
			Host.Tap(GameObject.Find("AchievementButton").transform.position);
			Assert.Contains(logged, message => message.StartsWith("Achievements screen"));

			Press("4-2");
			GameHarness.Frames(5);
			// Mission 4-2 is still locked, so pressing it leaves the flow at chapter select.
			Assert.Equal("ChapterSelect", MainLayer.StateMachine.CurrentState);

			Press("1-2");
			GameHarness.Frames(1);
			Assert.Null(Object.FindObjectOfType<LevelButton>());
			var screen = Object.FindObjectOfType<LoadingGameScreenController>().transform;
			Assert.Equal("Dubai 2", screen.Find("AreaName").GetComponent<Text>().text);
			Assert.Equal("Denise Hale", screen.Find("Character/Name").GetComponent<Text>().text);
			// Mission 1-2 lists two objectives on its loading screen.
			Assert.Equal(2, screen.Find("Objectives").Cast<Transform>().Count());
			Assert.True(screen.Find("Sprites/Dubai").gameObject.activeInHierarchy);
			Assert.False(screen.Find("Sprites/ISS").gameObject.activeInHierarchy);

			game.Won = game.Waiting = false;
			// At most ten frames for the main flow to reach the mission state.
			for (int i = 0; i < 10 && MainLayer.StateMachine.CurrentState != "Mission"; i++) {
				GameHarness.Frames(1);
			}
			// The loaded mission fades in from black.
			var fader = GameHarness.Get<CameraFaderService>();
			Assert.True(fader.Color.a > 0);
			Assert.True(game.RunUntilTurnEnds());
			GameHarness.Frames(20);
			Assert.Equal(Color.clear, fader.Color);
			Assert.Equal("Mission", MainLayer.StateMachine.CurrentState);
			Assert.Equal("1-2", GameHarness.Get<MissionLoaderService>().LoadedMission.MissionIdentifier);
			// Unity's == treats the destroyed loading screen as null.
			Assert.True(screen == null);
		}
	}
}
