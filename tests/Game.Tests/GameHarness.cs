using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Game;
using Sticky.Utils.Actors;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;
using Xunit;

// The engine stand-in and the service locator are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Boots the game the way the example does (the start's GameObject on the stand-in engine) on a
	/// level built in code, and drives it frame by frame.
	/// </summary>
	public class GameHarness
	{
		public const int MAX_FRAMES = 600;

		public bool Waiting;
		public bool Won;
		public bool Died;

		/// <summary>
		/// The errors and exceptions logged since the test began; a <see cref="GameTest"/> fails on any.
		/// </summary>
		public static readonly List<string> Errors = new List<string>();

		/// <summary>
		/// Collects what is logged from now on; the engine's reset drops the listener.
		/// </summary>
		public static void Listen()
		{
			Application.logMessageReceivedThreaded += (message, stackTrace, type) => {
				if (type == LogType.Error || type == LogType.Exception) {
					Errors.Add(message + "\n" + stackTrace);
				}
			};
		}

		public static string NewDataFolder()
		{
			return Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		}

		/// <summary>
		/// Resets the engine, registers the level as the demo mission's scene and starts the game.
		/// </summary>
		public static GameHarness Boot(Action buildLevel, string dataFolder = null)
		{
			Host.Reset();
			Host.DataFolder = dataFolder ?? NewDataFolder();
			Host.RegisterScene("Demo", buildLevel);
			Listen();
			new GameObject("Game").AddComponent<GameBootstrap>();
			var harness = new GameHarness();
			var events = Get<GlobalEvents>();
			events.Subscribe<WaitingForInputEvent>(e => harness.Waiting = true);
			events.Subscribe<PerformCommandEvent>(e => harness.Waiting = false);
			events.Subscribe<WinEvent>(e => harness.Won = true);
			events.Subscribe<PlayerDiedEvent>(e => harness.Died = true);
			return harness;
		}

		/// <summary>
		/// Boots and runs to the first wait for input.
		/// </summary>
		public static GameHarness BootToWait(Action buildLevel, string dataFolder = null)
		{
			var game = Boot(buildLevel, dataFolder);
			Assert.True(game.RunUntilTurnEnds());
			return game;
		}

		public static T Get<T>()
		{
			return GlobalServiceLocator.Instance.Get<T>();
		}

		public static Player Player { get { return Get<Player>(); } }

		public static Vector3 PlayerAt { get { return Player.CurrentNode.SurfacePosition; } }

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) {
				Host.Frame();
			}
		}

		/// <summary>
		/// Runs frames until the game has waited for input for a few frames in a row, or has won
		/// or died. False when none of these came; fails on an error the game logged.
		/// </summary>
		public bool RunUntilTurnEnds()
		{
			int waitingFrames = 0;
			for (int i = 0; i < MAX_FRAMES && waitingFrames < 5 && !Won && !Died; i++) {
				Host.Frame();
				waitingFrames = Waiting ? waitingFrames + 1 : 0;
			}
			Assert.True(Errors.Count == 0, string.Join("\n", Errors));
			return waitingFrames == 5 || Won || Died;
		}

		/// <summary>
		/// A swipe on screen toward a world direction on the grid (x, z).
		/// </summary>
		public void Swipe(int x, int z)
		{
			Waiting = false;
			var from = new Vector2(Screen.width / 2, Screen.height / 2);
			var to = from + new Vector2(x, z) * 200;
			Host.SetPointer(from, true);
			Host.Frame();
			Host.SetPointer(to, true);
			Host.Frame();
			Host.SetPointer(to, false);
			Host.Frame();
		}

		/// <summary>
		/// A swipe run to the end of the turn it starts.
		/// </summary>
		public void Turn(int x, int z)
		{
			Swipe(x, z);
			Assert.True(RunUntilTurnEnds());
		}

		/// <summary>
		/// A tap on screen over a world point.
		/// </summary>
		public static void TapAt(Vector3 world)
		{
			Host.Tap(Camera.main.WorldToScreenPoint(world));
		}

		/// <summary>
		/// A tap over a world point, run to the end of the turn it starts.
		/// </summary>
		public void Tap(float x, float y, float z)
		{
			Waiting = false;
			TapAt(new Vector3(x, y, z));
			Assert.True(RunUntilTurnEnds());
		}

		public static T Element<T>(string name, Vector3 position) where T : PuzzleElement
		{
			var element = new GameObject(name);
			element.transform.position = position;
			return element.AddComponent<T>();
		}

		/// <summary>
		/// An element, named after its type, with the animator and state handler its animations
		/// need on a child.
		/// </summary>
		public static T Animated<T>(Vector3 position) where T : PuzzleElement
		{
			var element = new GameObject(typeof(T).Name);
			element.transform.position = position;
			var graphic = new GameObject("Graphic");
			graphic.transform.SetParent(element.transform, false);
			graphic.AddComponent<Animator>();
			graphic.AddComponent<BiomechanicStateHandler>();
			return element.AddComponent<T>();
		}

		/// <summary>
		/// Sets a field, private or serialized, where the target's type or a base type declares it;
		/// nothing when none does.
		/// </summary>
		public static void SetField(object target, string field, object value)
		{
			for (var type = target.GetType(); type != null; type = type.BaseType) {
				var info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (info != null) {
					info.SetValue(target, value);
					return;
				}
			}
		}

		/// <summary>
		/// Floor tiles with their tops at height 0 over the given cells.
		/// </summary>
		public static void Floor(int width, int depth)
		{
			for (int x = 0; x < width; x++) {
				for (int z = 0; z < depth; z++) {
					Element<Surface>("Floor " + x + "," + z, new Vector3(x, -1, z));
				}
			}
		}

		/// <summary>
		/// A floor tile with its top at height 0 over the cell, of ice or plain.
		/// </summary>
		public static void Tile(int x, int z, bool ice)
		{
			var tile = Element<Surface>((ice ? "Ice " : "Floor ") + x + "," + z, new Vector3(x, -1, z));
			JsonUtility.FromJsonOverwrite("{\"surfaceIdentifier\":" + (int)(ice ? SurfaceIdentifiers.Ice : SurfaceIdentifiers.None) + "}", tile);
		}

		/// <summary>
		/// Floor at x 0..2 (z 0), the exit at x 3 and the player on the first tile.
		/// </summary>
		public static void Corridor()
		{
			Floor(3, 1);
			Element<LevelExit>("Exit", new Vector3(3, -1, 0));
			PlayerStart(Vector3.zero);
		}

		/// <summary>
		/// The player's start with the model that Player.SetModel expects under it.
		/// </summary>
		public static void PlayerStart(Vector3 position)
		{
			var start = new GameObject("Player");
			start.transform.position = position;
			start.AddComponent<PlayerStartLocation>();
			var model = new GameObject("Model");
			model.transform.SetParent(start.transform, false);
			model.AddComponent<Animator>();
			model.AddComponent<BiomechanicStateHandler>();
			model.AddComponent<TransformRootMotionApplier>();
		}
	}

	/// <summary>
	/// A test that fails on an error logged at any point of its run.
	/// </summary>
	public abstract class GameTest : IDisposable
	{
		protected GameTest()
		{
			GameHarness.Errors.Clear();
			GameHarness.Listen();
		}

		public void Dispose()
		{
			Assert.True(GameHarness.Errors.Count == 0, string.Join("\n", GameHarness.Errors));
		}
	}
}
