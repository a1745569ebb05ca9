using System.Linq;
using System.Reflection;
using Game;
using Sticky.Utils;
using Sticky.Utils.Animations;
using Sticky.Utils.CameraControl;
using Sticky.Utils.Events;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Jobs 34, 35, 37 and 38: sounds and loops from game events, mission tracks and the mixer
	/// macro, camera areas, fades and screenshots, the player's animator and the orbit line.
	/// </summary>
	public class PresentationTests
	{
		private static MetalBox box;
		private static Bus bus;

		/// <summary>
		/// Floor at x 0..2 with the exit at x 3.
		/// </summary>
		private static void Level()
		{
			GameHarness.Floor(3, 1);
			GameHarness.Element<LevelExit>("Exit", new Vector3(3, -1, 0));
			GameHarness.PlayerStart(Vector3.zero);
		}

		/// <summary>
		/// The level, with a metal box and a bus away from it.
		/// </summary>
		private static GameHarness Boot(bool elements = true)
		{
			var game = GameHarness.Boot(() => {
				Level();
				if (elements) {
					box = GameHarness.Element<MetalBox>("Metal box", new Vector3(1, 0, 3));
					bus = GameHarness.Element<Bus>("Bus", new Vector3(3, 0, 3));
				}
			});
			Assert.True(game.RunUntilTurnEnds());
			return game;
		}

		private static AudioSource Source(string clip)
		{
			return Object.FindObjectsOfType<AudioSource>().LastOrDefault(s => s.clip != null && s.clip.name == clip);
		}

		private static bool Playing(string clip)
		{
			var source = Source(clip);
			return source != null && source.isPlaying;
		}

		private static void Frames(int count)
		{
			for (int i = 0; i < count; i++) {
				Host.Frame();
			}
		}

		private static LayerActivator PushFlow(string states)
		{
			var data = ScriptableObject.CreateInstance<StateMachineData>();
			JsonUtility.FromJsonOverwrite("{\"states\":[{\"name\":\"A\",\"actions\":[" + states + "]}],"
				+ "\"transitions\":[{\"from\":\"A\",\"to\":\"\",\"eventType\":\"Sticky.Utils.NextEvent\"}]}", data);
			return (LayerActivator)GameHarness.Get<FlowLayerService>().Stack.Activator.PushStateMachine(data, false, true);
		}

		private static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		private class Door : IVehicleEntrance
		{
			public IVehicle Vehicle { get { return bus; } }
			public AnimatorWrapper AnimatorWrapper { get { return null; } }
			public DirectionCommand Side { get { return default(DirectionCommand); } }
			public Vector3 GizmoPosition() { return Vector3.zero; }
			public Vector3 GizmoForward() { return Vector3.forward; }
		}

		// PushEvent is raised as the push command (issue 8) raises it.
		[Fact]
		public void PushingAMetalBoxPlaysTheMetalPushSound()
		{
			Boot();
			var info = new InteractionInfo();
			info.AddInfoComponent(new PuzzleElementInteractionInfo(box));

			GameHarness.Get<GlobalEvents>().Invoke(new PushEvent(info));

			Assert.True(Playing("MetalBoxPush"));
			Assert.Null(Source("WoodBoxPush"));
		}

		// ElectrifyStartEvent and ElectrifyStopEvent are raised as ElectrifyExecutor (issue 10) raises them.
		[Fact]
		public void AnElementThatTurnsLiveLoopsTheElectricitySoundUntilThePowerGoes()
		{
			Boot();
			var events = GameHarness.Get<GlobalEvents>();

			events.Invoke(new ElectrifyStartEvent(box));
			events.Invoke(new ElectrifyStartEvent(box));
			Frames(10);

			var loop = Source("ElectricityMetalLoop");
			Assert.True(loop.isPlaying);
			Assert.True(loop.loop);
			Assert.Equal(1f, loop.volume);
			Assert.Equal(box.transform.position, loop.transform.position);
			Assert.Single(Object.FindObjectsOfType<AudioSource>(), s => s.isPlaying && s.clip.name == "ElectricityMetalLoop");

			events.Invoke(new ElectrifyStopEvent(box));
			Assert.True(loop.isPlaying);
			Frames(4);
			Assert.False(loop.isPlaying);
		}

		// EnterVehicleEvent and ExitVehicleEvent are raised as the vehicle commands (issue 9) raise them.
		[Fact]
		public void EnteringABusStartsTheBusLoopAndLeavingStopsIt()
		{
			Boot();
			var events = GameHarness.Get<GlobalEvents>();
			var enter = new InteractionInfo();
			enter.AddInfoComponent(new EnterVehicleInteractionInfo(new Door()));
			var exit = new InteractionInfo();
			exit.AddInfoComponent(new ExitVehicleInteractionInfo(new Door()));

			events.Invoke(new EnterVehicleEvent(enter));
			Assert.True(Playing("BusStart"));
			Frames(2);
			Assert.True(Playing("BusLoop"));

			events.Invoke(new ExitVehicleEvent(exit));
			Assert.True(Playing("BusStop"));
			Assert.False(Playing("BusLoop"));
		}

		// The animation's event and the slide events are raised as the engine's content raises them.
		[Fact]
		public void AnimationAndSlideEventsAreHeard()
		{
			Boot();
			var events = GameHarness.Get<GlobalEvents>();
			var slide = new InteractionInfo();
			slide.AddInfoComponent(new PlayerInfo(GameHarness.Player));
			slide.AddInfoComponent(new SurfaceNavigationInfo(null, GameHarness.Player.CurrentNode.SourceElement));

			events.Invoke(new AnimationEventWrapper { stringParameter = "DistantLightning" });
			events.Invoke(new SlideStartEvent(slide));
			Assert.True(Playing("SlidePlayerLoop"));
			Frames(14);
			Assert.Null(Source("DistantThunder"));
			Frames(50);
			Assert.NotNull(Source("DistantThunder"));

			events.Invoke(new SlideStopEvent(slide));
			Assert.False(Playing("SlidePlayerLoop"));
		}

		[Fact]
		public void AMissionsMusicAndAmbienceFadeInWithItAndOutAtItsEnd()
		{
			var game = Boot(false);
			var mixer = Resources.Load<AudioMixer>("Audio/Mixer");
			float weight;
			Frames(30);
			var music = Source("MusicDubai");
			var ambience = Source("AmbienceDubai");
			Assert.True(music.isPlaying && ambience.isPlaying);
			Assert.Equal(1f, music.volume);
			Assert.True(mixer.GetFloat("Mission", out weight) && weight == 1f);

			for (int i = 0; i < 3; i++) {
				game.Swipe(1, 0);
				Assert.True(game.RunUntilTurnEnds());
			}
			Assert.True(game.Won);
			Frames(5);
			Assert.True(music.isPlaying && music.volume < 1f);
			Frames(30);
			Assert.False(music.isPlaying || ambience.isPlaying);
			Assert.True(mixer.GetFloat("Mission", out weight) && weight == 0f);
		}

		[Fact]
		public void ACameraFadeRunsItsDelayAndDurationsThenMovesTheFlowOn()
		{
			Boot();
			var fader = GameHarness.Get<CameraFaderService>();
			var layer = PushFlow("{\"$type\":\"Game.CameraFadeAction\",\"fromColor\":{\"a\":1},\"delay\":0.5,\"startDuration\":1,\"endDuration\":0.5}");
			var stack = GameHarness.Get<FlowLayerService>().Stack;

			Frames(14);
			Assert.Equal(Color.clear, fader.Color);
			Frames(30);
			Assert.InRange(fader.Color.a, 0.9f, 1f);
			Assert.Contains(GUI.Drawn, c => c.Kind == "Texture");
			Frames(12);
			Assert.Contains(layer, stack.Layers);
			Frames(8);
			Assert.DoesNotContain(layer, stack.Layers);
			Assert.Equal(Color.clear, fader.Color);
		}

		[Fact]
		public void APositionInsideARegisteredCameraAreaFindsThatArea()
		{
			GameObject area = null;
			var game = GameHarness.Boot(() => {
				Level();
				area = new GameObject("Area");
				area.SetActive(false);
				var bounds = area.AddComponent<BoxCollider>();
				bounds.size = new Vector3(3, 2, 2);
				Set(area.AddComponent<CameraArea>(), "playerBounds", bounds);
				area.SetActive(true);
			});
			Assert.True(game.RunUntilTurnEnds());
			var areas = GameHarness.Get<CameraAreaService>();

			Assert.Same(area.GetComponent<CameraArea>(), areas.GetAreaForPosition(new Vector3(1, 0, 0.5f)));
			Assert.Null(areas.GetAreaForPosition(new Vector3(2, 0, 0)));
			area.SetActive(false);
			Assert.Null(areas.GetAreaForPosition(new Vector3(1, 0, 0.5f)));
		}

		[Fact]
		public void AScreenshotActionCapturesOnceFromTheCutsceneCamera()
		{
			Boot();
			var capture = GameHarness.Get<ScreenCaptureService>();
			GameHarness.Get<CutsceneCameraService>().Camera = new GameObject("Cutscene").AddComponent<Camera>();
			var layer = PushFlow("{\"$type\":\"Game.TakeScreenshotAction\",\"waitForEvent\":true}");
			Assert.Null(capture.LastResult);

			GameHarness.Get<GlobalEvents>().Invoke(new TakeScreenshotEvent());
			var shot = Assert.IsType<RenderTexture>(capture.LastResult);
			GameHarness.Get<GlobalEvents>().Invoke(new TakeScreenshotEvent());
			layer.Channel.Invoke(new NextEvent());
			Frames(2);

			Assert.Same(shot, capture.LastResult);
			Assert.Equal(Screen.width, shot.width);
		}

		[Fact]
		public void ThePlayersHeavyToolLayerFollowsTheHammerAndPendingTriggersAreReset()
		{
			Boot();
			var animator = GameHarness.Player.Model.GetComponentInChildren<Animator>();
			animator.layerNames = new[] { "Base Layer", "HeavyToolLayer" };
			var hammer = new Node(GameHarness.Element<Hammer>("Hammer", new Vector3(9, 0, 9)));
			var entered = 0;
			animator.StateEntered += (layer, hash) => entered++;

			GameHarness.Player.Inventory.Gain(hammer);
			animator.SetTrigger("fall");
			PushFlow("{\"$type\":\"Game.PlayerAnimatorTriggerReset\",\"triggers\":[\"fall\"]}");
			Host.Frame();
			Assert.Equal(1f, animator.GetLayerWeight(1));
			Assert.True(animator.GetBool(AnimationConstants.HAS_HEAVY_TOOL_HASH));
			Assert.Equal(0, entered);

			GameHarness.Player.Inventory.Lose(hammer);
			Host.Frame();
			Assert.Equal(0f, animator.GetLayerWeight(1));
			Assert.False(animator.GetBool(AnimationConstants.HAS_HEAVY_TOOL_HASH));
		}

		[Fact]
		public void TheOrbitLineHasTheOrbitsRadius()
		{
			Boot();
			var center = new GameObject("Orbit centre");
			center.transform.position = new Vector3(0, 5, 0);
			var station = new GameObject("Station");
			station.transform.position = new Vector3(3, 5, 4);
			var go = new GameObject("Orbit");
			go.SetActive(false);
			var creator = go.AddComponent<ISSLineCreator>();
			Set(creator, "ISSOrbitCenter", center.transform);
			Set(creator, "ISS", station.transform);

			go.SetActive(true);

			var line = go.GetComponentInChildren<LineRenderer>();
			Assert.Equal(180, line.positionCount);
			Assert.True(line.loop);
			Assert.All(Enumerable.Range(0, 180), i => Assert.Equal(5f, line.GetPosition(i).magnitude, 3));
			Assert.Equal(center.transform.position, line.transform.position);
		}
	}
}
