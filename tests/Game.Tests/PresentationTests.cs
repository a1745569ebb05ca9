using System.Linq;
using Game;
using Sticky.Utils;
using Sticky.Utils.CameraControl;
using Sticky.Utils.Events;
using Sticky.Utils.NodeRuntime;
using Sticky.Utils.Services;
using Sticky.Utils.Settings;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Sounds and loops from game events, mission tracks and the mixer macro, camera areas, fades
	/// and screenshots, the player's animator and the orbit line.
	/// </summary>
	public class PresentationTests : GameTest
	{
		/// <summary>
		/// The corridor with the given elements added to it, booted to the first wait.
		/// </summary>
		private static GameHarness Boot(System.Action elements = null)
		{
			return GameHarness.BootToWait(() => {
				GameHarness.Corridor();
				elements?.Invoke();
			});
		}

		private static AudioSource Source(string clip)
		{
			// The last matching source found, or null when no source plays that clip.
			return Object.FindObjectsOfType<AudioSource>().LastOrDefault(s => s.clip != null && s.clip.name == clip);
		}

		private static bool Playing(string clip)
		{
			var source = Source(clip);
			return source != null && source.isPlaying;
		}

		private static LayerActivator PushFlow(string states)
		{
			var data = ScriptableObject.CreateInstance<StateMachineData>();
			// One state, A, that leaves on a NextEvent; the actions are spliced in as raw JSON, so
			// each must be a complete object, separated by commas.
			JsonUtility.FromJsonOverwrite("{\"states\":[{\"name\":\"A\",\"actions\":[" + states + "]}],"
				+ "\"transitions\":[{\"from\":\"A\",\"to\":\"\",\"eventType\":\"Sticky.Utils.NextEvent\"}]}", data);
			return (LayerActivator)GameHarness.Get<FlowLayerService>().Stack.Activator.PushStateMachine(data, false, true);
		}

		[Fact]
		public void PushingAMetalBoxPlaysTheMetalPushSound()
		{
			var game = Boot(() => GameHarness.Animated<MetalBox>(new Vector3(1, 0, 0)));

			game.Tap(2, 0, 0);

			Assert.NotNull(Source("MetalBoxPush"));
			// A metal box picks the metal push sound and never the wooden one.
			Assert.Null(Source("WoodBoxPush"));
		}

		/// <summary>
		/// A metal floor beside the player's path with a live wire on it.
		/// </summary>
		[Fact]
		public void AnElementThatTurnsLiveLoopsTheElectricitySoundUntilThePowerGoes()
		{
			MetalBox metal = null;
			var game = Boot(() => {
				// The metal lies one level down beside the corridor, and the wire sits on top of
				// it.
				metal = GameHarness.Element<MetalBox>("Metal", new Vector3(1, -1, 1));
				GameHarness.Element<Electrifier>("Wire", new Vector3(1, 0, 1));
			});
			game.Turn(1, 0);

			var loop = Source("ElectricityMetalLoop");
			Assert.True(loop.isPlaying && loop.loop);
			// The loop plays at the electrified element's position.
			Assert.Equal(metal.transform.position, loop.transform.position);

			Object.FindObjectOfType<Electrifier>().IsOn = false;
			// Switching the wire off alone does not stop the loop; a turn has to run first.
			game.Turn(-1, 0);
			Assert.False(loop.isPlaying);
		}

		/// <summary>
		/// A bus at (0, 0, 1) facing x, its door opening onto the player's start.
		/// </summary>
		[Fact]
		public void EnteringABusStartsTheBusLoopAndLeavingStopsIt()
		{
			var game = Boot(() => {
				GameHarness.Element<Surface>("Road", new Vector3(0, -1, 1));
				var bus = GameHarness.Animated<Bus>(new Vector3(0, 0, 1));
				// The bus faces x.
				bus.transform.forward = Vector3.right;
				var door = GameHarness.Element<VehicleEntrance>("Door", Vector3.zero);
				door.transform.SetParent(bus.transform, false);
				var gizmo = new GameObject("Gizmo").transform;
				// The taps aim at this gizmo, half a unit above the road.
				gizmo.position = new Vector3(0, 0.5f, 1);
				GameHarness.SetField(door, "gizmoRoot", gizmo);
			});

			game.Tap(0, 0.5f, 1);
			// The start sound plays once on entering.
			Assert.Single(Object.FindObjectsOfType<AudioSource>(), s => s.clip != null && s.clip.name == "BusStart");
			Assert.True(Playing("BusLoop"));

			game.Tap(0, 0.5f, 1);
			// Leaving puts the player back on its start.
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
			Assert.NotNull(Source("BusStop"));
			Assert.False(Playing("BusLoop"));
		}

		[Fact]
		public void TheCameraDepthTextureFollowsTheGraphicsQuality()
		{
			Boot();
			var camera = new GameObject("Camera").AddComponent<Camera>();
			camera.gameObject.AddComponent<EnableCameraDepthInForward>();
			Assert.Equal(DepthTextureMode.Depth, camera.depthTextureMode);

			GameHarness.Get<GraphicsSettingsService>().CurrentSetting = GraphicsMode.VeryLow;
			// The new quality setting is applied on the next frame.
			Host.Frame();
			Assert.Equal(DepthTextureMode.None, camera.depthTextureMode);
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
			// Frame counts bracket the thunder's delay: none after 14 frames, one by 64.
			GameHarness.Frames(14);
			Assert.Null(Source("DistantThunder"));
			GameHarness.Frames(50);
			Assert.NotNull(Source("DistantThunder"));

			events.Invoke(new SlideStopEvent(slide));
			Assert.False(Playing("SlidePlayerLoop"));
		}

		[Fact]
		public void AMissionsMusicAndAmbienceFadeInWithItAndOutAtItsEnd()
		{
			var game = Boot();
			var mixer = Resources.Load<AudioMixer>("Audio/Mixer");
			float weight;
			// Frames for the mission's music and ambience to fade in.
			GameHarness.Frames(30);
			var music = Source("MusicDubai");
			var ambience = Source("AmbienceDubai");
			Assert.True(music.isPlaying && ambience.isPlaying);
			Assert.Equal(1f, music.volume);
			Assert.True(mixer.GetFloat("Mission", out weight) && weight == 1f);

			for (int i = 0; i < 3; i++) {
				game.Turn(1, 0);
			}
			Assert.True(game.Won);
			GameHarness.Frames(5);
			// Five frames after the win the music is still playing and already fading.
			Assert.True(music.isPlaying && music.volume < 1f);
			GameHarness.Frames(30);
			Assert.False(music.isPlaying || ambience.isPlaying);
			// The mixer's Mission weight goes from 1 during the mission to 0 after it.
			Assert.True(mixer.GetFloat("Mission", out weight) && weight == 0f);
		}

		[Fact]
		public void ACameraFadeRunsItsDelayAndDurationsThenMovesTheFlowOn()
		{
			Boot();
			var fader = GameHarness.Get<CameraFaderService>();
			var layer = PushFlow("{\"$type\":\"Game.CameraFadeAction\",\"fromColor\":{\"a\":1},\"delay\":0.5,\"startDuration\":1,\"endDuration\":0.5}");
			var stack = GameHarness.Get<FlowLayerService>().Stack;

			// The 0.5 delay has not run out after 14 frames, but has by 16; the start fade then
			// takes about 30 frames and the end fade about 15 before the layer is popped.
			GameHarness.Frames(14);
			Assert.Equal(Color.clear, fader.Color);
			// The fade starts at fromColor, opaque here, and goes to toColor.
			GameHarness.Frames(2);
			Assert.InRange(fader.Color.a, 0.9f, 1f);
			Assert.Contains(GUI.Drawn, c => c.Kind == "Texture");
			GameHarness.Frames(28);
			Assert.InRange(fader.Color.a, 0f, 0.1f);
			GameHarness.Frames(12);
			Assert.Contains(layer, stack.Layers);
			GameHarness.Frames(8);
			Assert.DoesNotContain(layer, stack.Layers);
			Assert.Equal(Color.clear, fader.Color);
		}

		[Fact]
		public void APositionInsideARegisteredCameraAreaFindsThatArea()
		{
			GameObject area = null;
			Boot(() => {
				area = new GameObject("Area");
				// The area stays inactive until its bounds are set, so it registers with those
				// bounds when enabled.
				area.SetActive(false);
				var bounds = area.AddComponent<BoxCollider>();
				// Centred on the origin, the box covers x from -1.5 to 1.5 and z from -1 to 1: (1,
				// 0, 0.5) is inside, (2, 0, 0) is not.
				bounds.size = new Vector3(3, 2, 2);
				GameHarness.SetField(area.AddComponent<CameraArea>(), "playerBounds", bounds);
				area.SetActive(true);
			});
			var areas = GameHarness.Get<CameraAreaService>();

			Assert.Same(area.GetComponent<CameraArea>(), areas.GetAreaForPosition(new Vector3(1, 0, 0.5f)));
			Assert.Null(areas.GetAreaForPosition(new Vector3(2, 0, 0)));
			area.SetActive(false);
			// Deactivating the area removes it from the search.
			Assert.Null(areas.GetAreaForPosition(new Vector3(1, 0, 0.5f)));
		}

		[Fact]
		public void AWinCapturesTheLevelCamerasView()
		{
			var game = Boot();
			Assert.Null(GameHarness.Get<ScreenCaptureService>().LastResult);

			game.Turn(1, 0);
			game.Turn(1, 0);
			game.Turn(1, 0);

			Assert.True(game.Won);
			GameHarness.Frames(5);
			// The capture is ready five frames after the win.
			Assert.IsType<RenderTexture>(GameHarness.Get<ScreenCaptureService>().LastResult);
		}

		[Fact]
		public void ThePlayersHeavyToolLayerFollowsTheHammerAndTriggersPendingAsTheMissionStartsAreReset()
		{
			var entered = 0;
			Boot(() => {
				var model = GameObject.Find("Model").GetComponent<Animator>();
				model.StateEntered += (layer, hash) => entered++;
				// A death's trigger left pending on the model as the mission starts.
				model.SetTrigger("electrocute");
			});
			var animator = GameHarness.Player.Model.GetComponentInChildren<Animator>();
			// Names the layers so that layer 1 is the heavy tool layer.
			animator.layerNames = new[] { "Base Layer", "HeavyToolLayer" };
			// The hammer is placed far from the corridor; only holding it matters.
			var hammer = new Node(GameHarness.Element<Hammer>("Hammer", new Vector3(9, 0, 9)));

			GameHarness.Player.Inventory.Gain(hammer);
			Host.Frame();
			Assert.Equal(1f, animator.GetLayerWeight(1));
			Assert.True(animator.GetBool(AnimationConstants.HAS_HEAVY_TOOL_HASH));
			// The trigger left pending was reset at the start, so no state was entered.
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
			GameHarness.SetField(creator, "ISSOrbitCenter", center.transform);
			GameHarness.SetField(creator, "ISS", station.transform);

			go.SetActive(true);

			var line = go.GetComponentInChildren<LineRenderer>();
			Assert.Equal(180, line.positionCount);
			Assert.True(line.loop);
			// The station is sqrt(3² + 4²) = 5 from the centre, so all 180 points lie 5 from the
			// line's origin, which sits on the centre.
			Assert.All(Enumerable.Range(0, 180), i => Assert.Equal(5f, line.GetPosition(i).magnitude, 3));
			Assert.Equal(center.transform.position, line.transform.position);
		}
	}
}
