using System.Collections.Generic;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Recording a solution, picking and playing it back through the HUD's popups, the developers'
	/// solution menu, and the yes/no popups.
	/// </summary>
	public class HintTests : GameTest
	{
		private static readonly List<GameObject> highlights = new List<GameObject>();

		/// <summary>
		/// Floor at x 0..1, z 0..1 with highlight objects set as a scene sets them, the exit at
		/// (2, 0); the player at the origin.
		/// </summary>
		private static void Level()
		{
			highlights.Clear();
			for (int x = 0; x < 2; x++) {
				for (int z = 0; z < 2; z++) {
					var tile = GameHarness.Element<Surface>(x + "," + z, new Vector3(x, -1, z));
					var highlight = new GameObject("highlight");
					highlight.transform.SetParent(tile.transform, false);
					GameHarness.SetField(tile, "highlight", highlight);
					highlights.Add(highlight);
				}
			}
			GameHarness.Element<LevelExit>("Exit", new Vector3(2, -1, 0));
			GameHarness.PlayerStart(Vector3.zero);
		}

		/// <summary>
		/// The names of the floor tiles whose highlight is on.
		/// </summary>
		private static List<string> Lit()
		{
			return highlights.FindAll(h => h.activeInHierarchy).ConvertAll(h => h.transform.parent.name);
		}

		/// <summary>
		/// Swipes given as x, z pairs, each played to the end of its turn.
		/// </summary>
		private static void Play(GameHarness game, params int[] swipes)
		{
			for (int i = 0; i < swipes.Length; i += 2) {
				game.Turn(swipes[i], swipes[i + 1]);
			}
		}

		/// <summary>
		/// Taps a button of an open popup where it is on screen.
		/// </summary>
		private static void Click(string popup, string button)
		{
			Host.Tap(GameObject.Find(popup + "(Clone)").transform.Find(button).position);
		}

		/// <summary>
		/// The HUD's hint button, in the screen's top right corner.
		/// </summary>
		private static void TapHintButton()
		{
			Host.Tap(GameObject.Find("HintButton").transform.position);
		}

		private static LayerActivator TopLayer
		{
			get { var layers = GameHarness.Get<FlowLayerService>().Stack.Layers; return layers[layers.Count - 1]; }
		}

		[Fact]
		public void AWonRunIsStoredForTheArmedObjectiveThenPickedPlayedBackMoveByMoveAndQuit()
		{
			var game = GameHarness.BootToWait(Level);
			GameHarness.Get<HintRecordingService>().RecordForObjective("Route");
			Play(game, 0, 1, 1, 0, 0, -1, 1, 0);
			Assert.True(game.Won);
			GameHarness.Frames(5);

			var stored = GameHarness.Get<SolutionDatabase>().GetSolutionFor(MissionChapter.Dubai, "1-1", "Route");
			Assert.Equal(new[] { new Vector3(0, 0, 1), new Vector3(1, 0, 1), new Vector3(1, 0, 0), new Vector3(2, 0, 0) }, stored.ConvertAll(e => e.TargetPosition));

			game.Won = false;
			GameHarness.Get<GlobalEvents>().Invoke(new PlayEvent());
			Assert.True(game.RunUntilTurnEnds());
			var playback = GameHarness.Get<HintPlaybackService>();
			TapHintButton();
			GameHarness.Frames(1);
			// The open popup covers the HUD: a second tap on the hint button opens nothing.
			TapHintButton();
			GameHarness.Frames(1);
			Assert.Single(UnityEngine.Object.FindObjectsOfType<Popup>());
			// The shipped solution of the mission is listed first; the recorded one is picked.
			GUI.PressNext("Route");
			GameHarness.Frames(1);
			game.Waiting = false;
			Click("SolutionSelectPopup", "Yes");
			Assert.True(game.RunUntilTurnEnds());

			Assert.True(playback.PlaybackRunning);
			Assert.Null(GameObject.Find("StartSolution"));
			// Each turn lights only the tile of the solution's next move.
			Assert.Equal(new[] { "0,1" }, Lit());
			Play(game, 0, 1);
			Assert.Equal(new[] { "1,1" }, Lit());
			Play(game, 1, 0);
			Assert.Equal(new[] { "1,0" }, Lit());

			// A HUD disabled and enabled again still follows the playback.
			var hud = GameObject.Find("MissionHUD(Clone)");
			hud.SetActive(false);
			hud.SetActive(true);
			TapHintButton();
			GameHarness.Frames(1);
			Click("QuitSolutionConfirmPopup", "Yes");
			GameHarness.Frames(20);
			Assert.False(playback.PlaybackRunning);
			Assert.NotNull(GameObject.Find("StartSolution"));
			Play(game, 0, -1);
			Assert.Empty(Lit());

			// A death highlights the replay button.
			var highlights = new List<HighlightUIAction.Element>();
			GameHarness.Get<GlobalEvents>().Subscribe<HighlightUIAction.HighlightButtonEvent>(e => highlights.Add(e.Element));
			GameHarness.Player.Kill();
			GameHarness.Frames(5);
			Assert.Equal(new[] { HighlightUIAction.Element.Replay }, highlights);
		}

		[Fact]
		public void TheSolutionMenuListsTheMissionsAndStartsThePickedOneWithRecordingArmed()
		{
			var game = GameHarness.Boot(Level);
			var stack = GameHarness.Get<FlowLayerService>().Stack;
			// The developers' start: the solution menu's flow instead of the main flow.
			stack.Layers[0].Deactivate();
			stack.Activator.PushStateMachine(Resources.Load<StateMachineData>("Flow/SolutionMenu"));
			GameHarness.Frames(2);
			Assert.Equal(GameHarness.Get<MissionDatabase>().GetMissions().Count, Labels().Count);
			GUI.PressNext(Labels().Find(label => label.Contains("1-1\nDemo")));
			GameHarness.Frames(2);
			var objective = Labels()[0];
			GUI.PressNext(objective);
			Assert.True(game.RunUntilTurnEnds());
			Play(game, 1, 0, 1, 0);
			Assert.True(game.Won);
			GameHarness.Frames(5);

			var stored = GameHarness.Get<SolutionDatabase>().GetSolutionFor(MissionChapter.Dubai, "1-1", objective.Split('<', '>')[2]);
			Assert.Equal(2, stored.Count);
		}

		/// <summary>
		/// The coloured entries of the solution menu's latest pass.
		/// </summary>
		private static List<string> Labels()
		{
			var labels = new List<string>();
			foreach (var control in GUI.Drawn) {
				if (control.Text.Contains("<color=")) {
					labels.Add(control.Text);
				}
			}
			return labels;
		}

		[Fact]
		public void APopupsYesAndNoEachRaiseTheirEventAfterTheOutro()
		{
			var game = GameHarness.BootToWait(Level);
			var raised = new List<string>();
			// A tap on empty ground reaches nothing.
			GameHarness.TapAt(new Vector3(2, 0, 1));
			GameHarness.Frames(1);
			Assert.Null(GameObject.Find("SolutionSelectPopup(Clone)"));
			foreach (var answer in new[] { "No", "Yes" }) {
				TapHintButton();
				var channel = TopLayer.Channel;
				channel.Subscribe<NoEvent>(e => raised.Add("No"));
				channel.Subscribe<YesEvent>(e => raised.Add("Yes"));
				GameHarness.Frames(1);
				game.Waiting = false;
				Click("SolutionSelectPopup", answer);
				GameHarness.Frames(10);
				Assert.Equal(answer == "No" ? 0 : 1, raised.Count);
				GameHarness.Frames(10);
				Assert.Equal(answer, raised[raised.Count - 1]);
			}
			Assert.True(game.RunUntilTurnEnds());
		}
	}
}
