using System.Collections.Generic;
using Game;
using Sticky.Utils.Events;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Tap buttons, push, pull, collect, drop and the hammer, through the game as the start runs
	/// it.
	/// </summary>
	public class ObjectTests : GameTest
	{
		/// <summary>
		/// Every global event raised after the boot, in order; tests look them up by type.
		/// </summary>
		private readonly List<object> events = new List<object>();
		/// <summary>
		/// One entry per performed command, so the count and index tell which command ran, such as
		/// the drop being the second after a pick-up.
		/// </summary>
		private readonly List<IPuzzleCommand> commands = new List<IPuzzleCommand>();

		/// <summary>
		/// A collectible with its gizmo and highlight wired as a scene would.
		/// </summary>
		private static T Item<T>(string name, Vector3 position) where T : PuzzleElement
		{
			// Wires the highlight and gizmo the way a scene would; the highlight starts hidden
			// here, so seeing it active after the boot shows the game turned it on.
			var item = GameHarness.Element<T>(name, position);
			var highlight = new GameObject("highlight");
			highlight.transform.SetParent(item.transform, false);
			highlight.SetActive(false);
			GameHarness.SetField(item, "highlight", highlight);
			// The item's own transform is its gizmo root, so a tap at its position reaches it.
			GameHarness.SetField(item, "gizmoRoot", item.transform);
			return item;
		}

		private GameHarness Boot(System.Action level)
		{
			var game = GameHarness.BootToWait(level);
			var globalEvents = GameHarness.Get<GlobalEvents>();
			globalEvents.SubscribeToAnyEvent(events.Add);
			// Reads the player's command as the event is raised, before a later turn replaces it.
			globalEvents.Subscribe<PerformCommandEvent>(e => commands.Add(GameHarness.Player.Command));
			return game;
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

			GameHarness.TapAt(new Vector3(2, 0, 2));

			Assert.Equal(button, Assert.Single(tapped));
			// The chapter's tint for collect buttons; changing the chapter colour changes this
			// value.
			Assert.Equal(new Color(1, 0.75f, 0.3f, 1), ((Component)button).GetComponent<Renderer>().material.color);
			button.Dispose();
			// A frame runs between the disposal and the next tap, as it would in play.
			Host.Frame();
			GameHarness.TapAt(new Vector3(2, 0, 2));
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
				// With drop 0 the low floor's top is level with the rest; with -1 it is one lower,
				// so the box falls off the ledge.
				GameHarness.Element<Surface>("Low floor", new Vector3(2, drop - 1, 0));
				box = GameHarness.Animated<Box>(new Vector3(1, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var node = NodeOf(box);

			game.Tap(2, 0, 0);

			Assert.IsType<PushCommand>(Assert.Single(commands));
			// The node sits one above the box, so with drop -1 the box ends at y -1 and its node's
			// surface at y 0.
			Assert.Equal(new Vector3(2, drop, 0), box.Position);
			Assert.Equal(new Vector3(2, drop + 1, 0), node.SurfacePosition);
			// The same node object moves with the box rather than being replaced.
			Assert.Same(node, NodeOf(box));
			// A push leaves the player where it was; only the next turn steps into the cell the
			// box left.
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
			var push = Assert.IsType<PushEvent>(events.Find(e => e is PushEvent));
			Assert.Same(box, push.InteractionInfo.Get<PuzzleElementInteractionInfo>().Interactable);

			game.Turn(1, 0);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
		}

		/// <summary>
		/// Row z 0: floor at x 0..1, ice at x 2..5, a second box at x 5. Row z 1: floor at x 0..3.
		/// </summary>
		[Fact]
		public void ABoxPushedOntoIceSlidesOnUntilBlockedWhereItBumpsAndAPushedCartRollsToTheEdge()
		{
			Box box = null;
			ShoppingCart cart = null;
			var game = Boot(() => {
				for (int x = 0; x < 6; x++) {
					// The third argument makes x 2 and beyond ice, matching the summary's layout.
					GameHarness.Tile(x, 0, x >= 2);
					if (x < 4) {
						GameHarness.Element<Surface>("Back " + x, new Vector3(x, -1, 1));
					}
				}
				box = GameHarness.Animated<Box>(new Vector3(1, 0, 0));
				GameHarness.Animated<Box>(new Vector3(5, 0, 0));
				cart = GameHarness.Animated<ShoppingCart>(new Vector3(1, 0, 1));
				GameHarness.PlayerStart(Vector3.zero);
			});

			var boxStates = new List<int>();
			box.GetComponentInChildren<Animator>().StateEntered += (layer, hash) => boxStates.Add(hash);

			game.Tap(2, 0, 0);

			// Pushed to x 2, the box slides on over the ice and stops at x 4 against the box at x
			// 5, so there is exactly one slide start and one slide stop.
			Assert.Equal(new Vector3(4, 0, 0), box.Position);
			Assert.Equal(new Vector3(4, 1, 0), NodeOf(box).SurfacePosition);
			Assert.False(box.HasMomentum);
			Assert.Contains(AnimationConstants.BUMP_ICE_HASH, boxStates);
			Assert.Single(events.FindAll(e => e is SlideStartEvent));
			var stop = (SlideStopEvent)Assert.Single(events.FindAll(e => e is SlideStopEvent));
			Assert.Same(box, stop.InteractionInfo.Get<PuzzleElementInteractionInfo>().Interactable);
			game.Turn(0, 1);

			game.Tap(2, 0, 1);

			// Row z 1 has floor only up to x 3, so the cart rolls to x 3 and stops there without
			// falling.
			Assert.Equal(new Vector3(3, 0, 1), cart.Position);
			Assert.False(cart.HasMomentum);
			Assert.Equal(new Vector3(0, 0, 1), GameHarness.PlayerAt);
		}

		/// <summary>
		/// Rows z 0 and 1: floor at x 0..1, ice at x 2..3 and water level with it at x 4; a box at
		/// (1, 0).
		/// </summary>
		[Fact]
		public void ABoxFloatsWhileItIsInWaterAndThePlayerSlidingOverIceStopsAtTheWatersEdge()
		{
			Box box = null;
			var game = Boot(() => {
				for (int z = 0; z < 2; z++) {
					for (int x = 0; x < 4; x++) {
						GameHarness.Tile(x, z, x >= 2);
					}
					// The water's top is level with the tiles, which is what lets a box float
					// there and stops a sliding player.
					GameHarness.Element<Water>("Water " + z, new Vector3(4, -1, z));
				}
				box = GameHarness.Animated<Box>(new Vector3(1, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});

			game.Tap(2, 0, 0);
			Assert.Equal(new Vector3(4, 0, 0), box.Position);
			Assert.True(box.IsFloating);

			// The player slides up to the box and pulls it out onto the ice, where it floats no more.
			game.Turn(1, 0);
			game.Turn(1, 0);
			Assert.Equal(new Vector3(3, 0, 0), GameHarness.PlayerAt);
			// The arrow at x 2 is behind the player at x 3, so this is a pull.
			game.Tap(2, 0, 0);
			Assert.Equal(new Vector3(3, 0, 0), box.Position);
			Assert.False(box.IsFloating);

			game.Turn(0, 1);
			game.Turn(1, 0);
			// Sliding along row z 1 ends at x 3 beside the water, with no momentum left.
			Assert.Equal(new Vector3(3, 0, 1), GameHarness.PlayerAt);
			Assert.False(GameHarness.Player.HasMomentum);
		}

		/// <summary>
		/// The player on the level's edge beside two boxes in a row.
		/// </summary>
		[Fact]
		public void NoPushIsOfferedIntoAnotherBoxNorAPullWithNoFloorBehindThePlayer()
		{
			Boot(() => {
				GameHarness.Floor(4, 2);
				GameHarness.Animated<Box>(new Vector3(1, 0, 0));
				GameHarness.Animated<Box>(new Vector3(2, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});

			// The box at x 1 has another box behind it, so no push; the player at x 0 has no floor
			// behind it, so no pull.
			Assert.DoesNotContain(GameHarness.Player.Inputs, i => i is PushInput || i is PullInput);
		}

		[Fact]
		public void TappingTheArrowBehindThePlayerPullsTheBoxOntoThePlayersNode()
		{
			Box box = null;
			var game = Boot(() => {
				GameHarness.Floor(3, 1);
				box = GameHarness.Animated<Box>(new Vector3(2, 0, 0));
				GameHarness.PlayerStart(new Vector3(1, 0, 0));
			});

			// The arrow at x 0 lies behind the player at x 1, away from the box at x 2.
			game.Tap(0, 0, 0);

			Assert.IsType<PullCommand>(Assert.Single(commands));
			Assert.Equal(Vector3.zero, GameHarness.PlayerAt);
			Assert.Equal(new Vector3(1, 0, 0), box.Position);
			Assert.Equal(new Vector3(1, 1, 0), NodeOf(box).SurfacePosition);
			Assert.Same(box, Assert.IsType<PullEvent>(events.Find(e => e is PullEvent)).InteractionInfo.Get<PuzzleElementInteractionInfo>().Interactable);
		}

		/// <summary>
		/// The hammer beside the player, an item on the block above (0, 0, 1).
		/// </summary>
		[Fact]
		public void TappingCollectButtonsPutsTheHammerAndAnItemInTheInventoryOutOfTheGraphAndEndsTheirHighlight()
		{
			Hammer hammer = null;
			Collectible item = null;
			var game = Boot(() => {
				GameHarness.Floor(3, 2);
				hammer = Item<Hammer>("Hammer", new Vector3(1, 0, 0));
				// The item rests on the block at (0, 0, 1), one level up.
				item = Item<Collectible>("Item", new Vector3(0, 1, 1));
				GameHarness.Element<Surface>("Block", new Vector3(0, 0, 1));
				GameHarness.PlayerStart(Vector3.zero);
			});
			var highlight = hammer.transform.Find("highlight").gameObject;
			Assert.True(highlight.activeInHierarchy);

			game.Tap(1, 0, 0);

			Assert.IsType<PickUpCommand>(Assert.Single(commands));
			Assert.True(GameHarness.Player.Inventory.Has<Hammer>());
			Assert.True(hammer.IsCollected);
			Assert.Null(NodeOf(hammer));
			Assert.False(highlight.activeInHierarchy);
			Assert.Same(hammer, Assert.IsType<PickupToolEvent>(events.Find(e => e is PickupToolEvent)).InteractionInfo.Get<ToolInfo>().Tool);
			// The hammer counts as a tool, so it raises a pickup tool event and no item collected
			// event.
			Assert.DoesNotContain(events, e => e is ItemCollectedEvent);

			game.Tap(0, 0, 1);

			Assert.True(item.IsCollected);
			Assert.Null(NodeOf(item));
			Assert.Single(events, e => e is ItemCollectedEvent);
			Assert.Single(events, e => e is PickupToolEvent);
			// With the hammer out of the graph, its cell at x 1 is free to walk into.
			game.Turn(1, 0);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
		}

		/// <summary>
		/// Floor at x 0 and 2 with a gap at x 1, a thin plank lying at (0, 0, 1).
		/// </summary>
		[Fact]
		public void APlankDroppedAcrossAGapBecomesANodeThatIsWalkedOver()
		{
			Plank plank = null;
			var game = Boot(() => {
				GameHarness.Element<Surface>("Floor", new Vector3(0, -1, 0));
				GameHarness.Element<Surface>("Under plank", new Vector3(0, -1, 1));
				GameHarness.Element<Surface>("Far floor", new Vector3(2, -1, 0));
				plank = Item<Plank>("Plank", new Vector3(0, 0, 1));
				// Height 0 makes the plank thin, so once dropped it lies level with the floor.
				JsonUtility.FromJsonOverwrite("{\"height\":0}", plank);
				GameHarness.PlayerStart(Vector3.zero);
			});
			game.Tap(0, 0, 1);
			// Holding the plank shows exactly one drop target.
			Assert.Single(Object.FindObjectsOfType<DropQuad>());

			game.Tap(1, 0, 0);

			// Command 0 was the pick-up.
			Assert.IsType<DropItemCommand>(commands[1]);
			Assert.False(GameHarness.Player.Inventory.Has<Plank>());
			// The dropped plank's node surface lies at y 0 across the gap, level with the floor on
			// both sides.
			Assert.Equal(new Vector3(1, 0, 0), NodeOf(plank).SurfacePosition);
			game.Turn(1, 0);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
			game.Turn(1, 0);
			Assert.Equal(new Vector3(2, 0, 0), GameHarness.PlayerAt);
		}

		[Fact]
		public void TheHeldHammerBreaksAGlassWallWhichLeavesTheGraph()
		{
			BreakableSurface wall = null;
			var game = Boot(() => {
				GameHarness.Floor(3, 1);
				Item<Hammer>("Hammer", new Vector3(0, 0, 1));
				GameHarness.Element<Surface>("Under hammer", new Vector3(0, -1, 1));
				wall = GameHarness.Animated<BreakableSurface>(new Vector3(1, 0, 0));
				GameHarness.PlayerStart(Vector3.zero);
			});
			// Without the hammer held there is no hit input.
			Assert.DoesNotContain(GameHarness.Player.Inputs, i => i is HitInput);
			game.Tap(0, 0, 1);

			game.Tap(1, 0, 0);

			// Command 0 was the hammer's pick-up.
			Assert.IsType<HitCommand>(commands[1]);
			Assert.Null(NodeOf(wall));
			var info = Assert.IsType<BreakSurfaceEvent>(events.Find(e => e is BreakSurfaceEvent)).InteractionInfo.Get<BreakableInfo>();
			Assert.Same(wall, info.Breakable);
			Assert.Equal(SurfaceIdentifiers.Glass, info.SurfaceType);
			Assert.Single(events, e => e is ItemUsedEvent);
			game.Turn(1, 0);
			Assert.Equal(new Vector3(1, 0, 0), GameHarness.PlayerAt);
		}
	}
}
