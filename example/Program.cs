using System;
using Game;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Unity's part only: registers the demo mission's scene, creates the start's GameObject, runs
	/// frames, feeds the moves given on the command line (up, down, left, right, tap:X,Z) and
	/// prints what the game does turn by turn.
	/// </summary>
	public static class Program
	{
		private const int MAX_FRAMES = 600;
		private const int SETTLE_FRAMES = 5;

		private static bool waiting;
		private static bool won;
		private static bool died;
		private static string command;
		private static Vector3 position;

		public static int Main(string[] args)
		{
			Host.Reset();
			Host.RegisterScene("Demo", DemoLevel.Build);
			new GameObject("Game").AddComponent<GameBootstrap>();
			var globalEvents = GlobalServiceLocator.Instance.Get<GlobalEvents>();
			globalEvents.Subscribe<WaitingForInputEvent>(e => waiting = true);
			globalEvents.Subscribe<PerformCommandEvent>(OnPerformCommand);
			globalEvents.Subscribe<WinEvent>(e => won = true);
			globalEvents.Subscribe<PlayerDiedEvent>(e => died = true);

			if (!RunUntilTurnEnds()) {
				Console.WriteLine("the game did not reach the demo mission");
				return 1;
			}
			Console.WriteLine("waiting for input at " + position);
			for (int turn = 1; turn <= args.Length && !won && !died; turn++) {
				command = null;
				waiting = false;
				if (!Feed(args[turn - 1])) {
					Console.WriteLine("unknown move: " + args[turn - 1]);
					return 2;
				}
				RunUntilTurnEnds();
				Console.WriteLine("turn " + turn + " (" + args[turn - 1] + "): " + (command ?? "no move") + ", player at " + position);
			}
			if (won) {
				Console.WriteLine("win");
			}
			if (died) {
				Console.WriteLine("death");
			}
			return 0;
		}

		/// <summary>
		/// A turn ends when the game has waited for input for a few frames in a row (a command
		/// that needs no input, such as the exit, starts a few frames after the wait begins), or on
		/// a win or a death.
		/// </summary>
		private static bool RunUntilTurnEnds()
		{
			int waitingFrames = 0;
			for (int i = 0; i < MAX_FRAMES && waitingFrames < SETTLE_FRAMES && !won && !died; i++) {
				Host.Frame();
				var player = GlobalServiceLocator.Instance.Get<Player>();
				if (player.CurrentNode != null) {
					position = player.CurrentNode.SurfacePosition;
				}
				waitingFrames = waiting ? waitingFrames + 1 : 0;
			}
			return waitingFrames == SETTLE_FRAMES || won || died;
		}

		private static void OnPerformCommand(PerformCommandEvent e)
		{
			var name = GlobalServiceLocator.Instance.Get<Player>().Command.GetType().Name;
			command = command == null ? name : command + ", " + name;
			waiting = false;
		}

		private static bool Feed(string move)
		{
			var centre = new Vector2(Screen.width / 2, Screen.height / 2);
			switch (move) {
				case "up": Swipe(centre, centre + new Vector2(0, 200)); return true;
				case "down": Swipe(centre, centre - new Vector2(0, 200)); return true;
				case "left": Swipe(centre, centre - new Vector2(200, 0)); return true;
				case "right": Swipe(centre, centre + new Vector2(200, 0)); return true;
			}
			if (!move.StartsWith("tap:")) {
				return false;
			}
			var point = move.Substring(4).Split(',');
			var world = new Vector3(float.Parse(point[0]), 0, float.Parse(point[1]));
			Host.Tap(Camera.main.WorldToScreenPoint(world));
			return true;
		}

		private static void Swipe(Vector2 from, Vector2 to)
		{
			Host.SetPointer(from, true);
			Host.Frame();
			Host.SetPointer(to, true);
			Host.Frame();
			Host.SetPointer(to, false);
			Host.Frame();
		}
	}
}
