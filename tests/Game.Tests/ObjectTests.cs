using System.Collections.Generic;
using Game;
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
		private static void Tap(Vector3 world)
		{
			Host.Tap(Camera.main.WorldToScreenPoint(world));
		}

		[Fact]
		public void TheStartRegistersTheButtonsTintedForTheChapterAndATapReachesTheButtonUntilItIsDisposed()
		{
			var game = GameHarness.Boot(() => { GameHarness.Floor(2, 1); GameHarness.PlayerStart(Vector3.zero); });
			Assert.True(game.RunUntilTurnEnds());
			var prefabs = GameHarness.Get<InteractionPrefabs>();
			var button = prefabs.InstantiateInteractionPrefab(InteractionPrefabs.InteractionType.CollectButton, new Vector3(2, 0, 2), Vector3.forward);
			var tapped = new List<IInputComponent>();
			button.OnInputReceived += tapped.Add;

			Tap(new Vector3(2, 0, 2));

			Assert.Equal(button, Assert.Single(tapped));
			Assert.Equal(new Color(1, 0.75f, 0.3f, 1), ((Component)button).GetComponent<Renderer>().material.color);
			button.Dispose();
			Host.Frame();
			Tap(new Vector3(2, 0, 2));
			Assert.Single(tapped);
		}
	}
}
