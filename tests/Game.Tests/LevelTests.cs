using System.Collections.Generic;
using Game;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Services;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The level graph and the player's rules that the turn loop rests on, on graphs built
	/// directly from elements.
	/// </summary>
	public class LevelTests : GameTest
	{
		private readonly GlobalEvents events = new GlobalEvents();

		public LevelTests()
		{
			// Each test starts from a fresh host and a locator holding only this test's events and
			// a callback service; Clear comes first so nothing registered by an earlier test
			// stays.
			Host.Reset();
			GameHarness.Listen();
			GlobalServiceLocator.Instance.Clear();
			GlobalServiceLocator.Instance.Register(events);
			GlobalServiceLocator.Instance.Register<ICallbackService>(new GameObject("Callbacks").AddComponent<UnityCallbackService>());
		}

		private static Surface Tile(float x, float y, float z)
		{
			return GameHarness.Element<Surface>("Tile " + x + "," + y + "," + z, new Vector3(x, y, z));
		}

		private static bool Linked(LevelGraph graph, PuzzleElement a, PuzzleElement b)
		{
			var from = graph.GetNode(a);
			// Only links from a's node are searched.
			return graph.GetLinksFrom(from).Exists(link => link.Other(from).SourceElement == b);
		}

		/// <summary>
		/// A player with its model (not started) on the graph, not placed yet.
		/// </summary>
		private Player PlayerIn(LevelGraph graph)
		{
			GameHarness.PlayerStart(Vector3.zero);
			var player = new Player(null, events);
			player.SetModel(Object.FindObjectOfType<PlayerStartLocation>());
			player.SetGraph(graph);
			return player;
		}

		[Fact]
		public void LinksFollowAMovedElementOnlyOnceItsSurroundingsAreMarkedDirty()
		{
			// Three tiles in a row along x; a and c are two apart, so they are not linked.
			var a = Tile(0, -1, 0);
			var b = Tile(1, -1, 0);
			var c = Tile(2, -1, 0);
			var graph = new LevelGraph(new List<PuzzleElement> { a, b, c });
			Assert.True(Linked(graph, b, c));
			Assert.False(Linked(graph, a, c));

			// c moves beside a, at z 1.
			c.transform.position = new Vector3(0, -1, 1);
			var node = graph.GetNode(c);
			// Updating the node and recomputing alone keeps the old links.
			node.UpdatePosition();
			graph.RecomputeLinks();
			Assert.True(Linked(graph, b, c));

			var completed = 0;
			graph.OnRecomputeComplete += () => completed++;
			// Marking c's surroundings dirty lets the recompute drop b to c and link a to c; the
			// completion event fires once.
			graph.MarkSurroundingDirty(node);
			graph.RecomputeLinks();
			Assert.True(Linked(graph, a, c));
			Assert.False(Linked(graph, b, c));
			Assert.True(Linked(graph, a, b));
			Assert.Equal(1, completed);
		}

		[Fact]
		public void ANeighbourOneStepHigherIsLinkedButNotWalkedToAndTwoStepsHigherIsNotLinked()
		{
			// The step is one higher than the floor, the wall two higher.
			var floor = Tile(0, -1, 0);
			var step = Tile(1, 0, 0);
			var wall = Tile(0, 1, 1);
			var graph = new LevelGraph(new List<PuzzleElement> { floor, step, wall });
			var player = PlayerIn(graph);
			player.SetCurrentNode(graph.GetNode(floor));

			Assert.True(Linked(graph, floor, step));
			Assert.False(Linked(graph, floor, wall));
			// A linked step up still gives no walk input.
			Assert.Empty(new WalkRule(player, graph).GetInput());
		}

		[Fact]
		public void ABlockingSurfaceKeepsThePlayerOffTheFloorUnderItOnceTheWorldRunsItsInitializers()
		{
			var a = Tile(0, -1, 0);
			var b = Tile(1, -1, 0);
			var blocker = GameHarness.Element<BlockingSurface>("Blocker", new Vector3(1, 0, 0));
			var graph = new LevelGraph(new List<PuzzleElement> { a, b, blocker });
			Assert.True(Linked(graph, a, b));

			// SetGraph on a World runs the initializers that make the blocker block, cutting the
			// link under it.
			new World(new Player(null, events)).SetGraph(graph);

			Assert.True(blocker.IsBlocking);
			Assert.False(Linked(graph, a, b));
		}

		[Fact]
		public void PlacingThePlayerOnANonLinkableNodePutsItOnTheNearestSurfaceBeside()
		{
			var floor = Tile(0, -1, 0);
			var block = Tile(-1, 0, 1);
			// The blocker sits at (0, -1, 1); the floor is 1 away and the block √2, so the floor
			// is chosen.
			var blocker = GameHarness.Element<BlockingSurface>("Blocker", new Vector3(0, -1, 1));
			var graph = new LevelGraph(new List<PuzzleElement> { block, floor, blocker });
			var entered = new List<Node>();

			var player = PlayerIn(graph);
			player.OnNodeEntered += entered.Add;
			player.SetCurrentNode(graph.GetNode(blocker));

			Assert.Same(graph.GetNode(floor), player.CurrentNode);
			Assert.Equal(new List<Node> { graph.GetNode(floor) }, entered);
			// The model stands on the floor's surface at the origin, and entered fires once, for
			// the floor.
			Assert.Equal(Vector3.zero, player.Model.transform.position);
		}

		[Fact]
		public void WhenThePlayersNodeIsGoneTheNearestNodeOfTheSameElementTakesItsPlace()
		{
			var floor = Tile(1, -1, 0);
			var bridge = GameHarness.Element<MultiNodePuzzleElement>("Bridge", new Vector3(0, -1, 0));
			// Three nodes one above the bridge, at x 0, 1 and 2; the player takes the middle one,
			// at (1, 0, 0).
			JsonUtility.FromJsonOverwrite("{\"nodeOffsets\":[{\"x\":0,\"y\":1,\"z\":0},{\"x\":1,\"y\":1,\"z\":0},{\"x\":2,\"y\":1,\"z\":0}]}", bridge);
			var graph = new LevelGraph(new List<PuzzleElement> { floor, bridge });
			var player = PlayerIn(graph);
			player.SetCurrentNode(graph.GetNodes<MultiNodePuzzleElement>()[1]);

			// Removing and re-adding the bridge replaces its nodes, so the player's old node no
			// longer exists.
			graph.RemoveNode(bridge);
			graph.AddNode(bridge);
			graph.RecomputeLinks();
			player.UpdateCurrentNodeIfNecessary(graph);

			Assert.True(graph.NodeExists(player.CurrentNode));
			// The floor at x 1 has its surface at the same spot, yet the node comes from the
			// bridge, the player's old element.
			Assert.Same(bridge, player.CurrentNode.SourceElement);
			Assert.Equal(new Vector3(1, 0, 0), player.CurrentNode.SurfacePosition);
			Assert.Equal(new Vector3(1, 0, 0), player.Model.transform.position);
		}

		[Fact]
		public void KillingThePlayerRaisesPlayerDiedEventOnce()
		{
			var died = 0;
			events.Subscribe<PlayerDiedEvent>(e => died++);
			var player = new Player(null, events);

			player.Kill();
			// A second Kill on a dead player raises nothing.
			player.Kill();

			Assert.Equal(1, died);
			Assert.False(player.Alive);
		}
	}
}
