using System.Collections.Generic;
using System.Reflection;
using Game;
using Sticky.Utils.Actors;
using Sticky.Utils.Events;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Jobs 9 to 13 through the game as the start runs it: tap buttons, push, pull, collect, drop
	/// and the hammer.
	/// </summary>
	public class ObjectTests
	{
		private readonly List<object> events = new List<object>();
		private readonly List<IPuzzleCommand> commands = new List<IPuzzleCommand>();

		private static Vector3 PlayerAt { get { return GameHarness.Player.CurrentNode.SurfacePosition; } }

		/// <summary>
		/// An element with the animator and state handler that its animations need.
		/// </summary>
		private static T Animated<T>(string name, Vector3 position) where T : PuzzleElement
		{
			var element = new GameObject(name);
			element.transform.position = position;
			var graphic = new GameObject("Graphic");
			graphic.transform.SetParent(element.transform, false);
			graphic.AddComponent<Animator>();
			graphic.AddComponent<BiomechanicStateHandler>();
			return element.AddComponent<T>();
		}

		/// <summary>
		/// A collectible with its gizmo and highlight children wired as a scene would.
		/// </summary>
		private static T Item<T>(string name, Vector3 position) where T : PuzzleElement
		{
			var item = GameHarness.Element<T>(name, position);
			foreach (var field in new[] { "gizmoRoot", "highlight" }) {
				var child = new GameObject(field);
				child.transform.SetParent(item.transform, false);
				var value = field == "highlight" ? (object)child : child.transform;
				typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, value);
			}
			return item;
		}

		private GameHarness Boot(System.Action level)
		{
			var game = GameHarness.Boot(level);
			Assert.True(game.RunUntilTurnEnds());
			var globalEvents = GameHarness.Get<GlobalEvents>();
			globalEvents.SubscribeToAnyEvent(events.Add);
			globalEvents.Subscribe<PerformCommandEvent>(e => commands.Add(GameHarness.Player.Command));
			return game;
		}

		private static void Tap(GameHarness game, float x, float z)
		{
			game.Waiting = false;
			Host.Tap(Camera.main.WorldToScreenPoint(new Vector3(x, 0, z)));
			Assert.True(game.RunUntilTurnEnds());
		}

		private static Node NodeOf(PuzzleElement element)
		{
			return GameHarness.Get<World>().Graph.GetNode(element);
		}

		[Fact]
		public void TheStartRegistersTheButtonsTintedForTheChapterAndATapReachesTheButtonUntilItIsDisposed()
		{
			Boot(() => { GameHarness.Floor(2, 1); GameHarness.PlayerStart(Vector3.zero); });
			var prefabs = GameHarness.Get<InteractionPrefabs>();
			var button = prefabs.InstantiateInteractionPrefab(InteractionPrefabs.InteractionType.CollectButton, new Vector3(2, 0, 2), Vector3.forward);
			var tapped = new List<IInputComponent>();
			button.OnInputReceived += tapped.Add;

			Host.Tap(Camera.main.WorldToScreenPoint(new Vector3(2, 0, 2)));

			Assert.Equal(button, Assert.Single(tapped));
			Assert.Equal(new Color(1, 0.75f, 0.3f, 1), ((Component)button).GetComponent<Renderer>().material.color);
			button.Dispose();
			Host.Frame();
			Host.Tap(Camera.main.WorldToScreenPoint(new Vector3(2, 0, 2)));
			Assert.Single(tapped);
		}

		/// <summary>
		/// Floor at x 0..2 (the last cell lowered by the drop), the player at x 0, a box at x 1.
		/// </summary>
		[Theory]
		[InlineData(0)]
		[InlineData(-1)]
		public void TappingTheArrowPushesTheBoxOneNodeAwayAndItsNodeMovesWithItFallingOffALedge(int drop)
		{
			Box box = null;
			var game = Boot(() => {
				GameHarness.Floor(2, 1);
				GameHarness.Element<Surface>("Low floor", new Vector3(2, drop - 1, 0));
				box = Animated<Box>("Box", new Vector3(1, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var node = NodeOf(box);

			Tap(game, 2, 0);

			Assert.IsType<PushCommand>(Assert.Single(commands));
			Assert.Equal(new Vector3(2, drop, 0), box.Position);
			Assert.Equal(new Vector3(2, drop + 1, 0), node.SurfacePosition);
			Assert.Same(node, NodeOf(box));
			Assert.Equal(Vector3.zero, PlayerAt);
			var push = Assert.IsType<PushEvent>(events.Find(e => e is PushEvent));
			Assert.Same(box, push.InteractionInfo.Get<PuzzleElementInteractionInfo>().Interactable);

			game.Swipe(1, 0);
			Assert.True(game.RunUntilTurnEnds());
			Assert.Equal(new Vector3(1, 0, 0), PlayerAt);
		}
	}
}
