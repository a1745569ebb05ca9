using System.Collections.Generic;
using System.Linq;
using Sticky.Utils;
using Sticky.Utils.Data;
using Sticky.Utils.Services;
using Sticky.Utils.UnityIAP;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The outside services from the start: the store, ads and their timer, notifications, the
	/// review request and the debug menu, pressed by its labels.
	/// </summary>
	public class ServiceTests : GameTest
	{
		[Fact]
		public void OnlyAPurchaseTheTestPaidForSucceedsAndItIsCountedInTheSavedPacket()
		{
			Boot(null);
			var purchases = GameHarness.Get<GameInAppPurchaseService>();
			var started = new List<string>();
			purchases.InAppPurchaseStartedEvent += (sku, price, category, context) => started.Add(sku + " " + category + " " + context);
			var bought = new List<string>();
			purchases.InAppPurchaseBoughtEvent += (sku, price, category, transaction, context) => bought.Add(sku + " " + (transaction != null));
			var results = new List<string>();
			InAppPurchaseHandler record = (success, product, error) => results.Add(success + " " + error);

			// Only the next purchase of this product is paid, so the second attempt is declined.
			StoreController.PayNextPurchase("unlock_full_game");
			purchases.BuyFullGame(record, "TEST");
			purchases.BuyFullGame(record, "TEST");
			// An unknown product never raises the started event.
			purchases.BuyProductID("NoExistingProduct", record);

			Assert.Equal(new[] { "unlock_full_game NonConsumable TEST", "unlock_full_game NonConsumable TEST" }, started);
			Assert.Equal(new[] { "True ", "False PaymentDeclined", "False ProductUnavailable" }, results);
			Assert.Equal(new[] { "unlock_full_game True" }, bought);
			// A new data manager reads the saved packet, which counts one purchase.
			Assert.Equal(1, new LocalDataManager().GetDataPacket("iapData", false).GetInt("unlock_full_game", 0));
		}

		[Fact]
		public void TheDebugMenuFetchesThenShowsAnAdZoneThroughTheHeyzapDisplayer()
		{
			Boot(null);
			Press("Debug");
			Press("Ads");
			Press("LEVEL_START");
			// Before any fetch, availability is unknown.
			Assert.Contains("LEVEL_START is available: unknown", Labels());

			// The double spaces are part of the labels as drawn.
			Press("Fetch  ad for LEVEL_START");
			Press("Show  ad for LEVEL_START");
			Assert.Contains("LEVEL_START is available: true", Labels());
			// The show result is drawn on the next frame.
			Host.Frame();
			Assert.Contains("Last show result for LEVEL_START: \nfinishedWatching: True\nwasAdShown: True\nwasClicked: False\nwasRewardedAd: True", Labels());

			// The ad was used up by the show.
			Press("Show  ad for LEVEL_START");
			Host.Frame();
			Assert.Contains("Last show result for LEVEL_START: \nfinishedWatching: False\nwasAdShown: False\nwasClicked: False\nwasRewardedAd: True", Labels());
		}

		[Fact]
		public void AfterAWinTheReviewRequestMovesTheMainFlowOnToChapterSelect()
		{
			var game = GameHarness.BootToWait(GameHarness.Corridor);
			var main = GameHarness.Get<FlowLayerService>().Stack.Layers[0].StateMachine;
			var states = new List<string>();

			for (int step = 0; step < 4 && !game.Won; step++) {
				game.Turn(1, 0);
			}
			// Records each change of the main flow's state, so every state visited over ten frames
			// appears once and in order.
			for (int i = 0; i < 10; i++) {
				Host.Frame();
				if (states.LastOrDefault() != main.CurrentState) {
					states.Add(main.CurrentState);
				}
			}

			Assert.Equal(new[] { "Mission", "Review", "ChapterSelect" }, states);
			// HasFullGameUnlocked answers true, and the chapter select's purchase prompt follows it.
			Assert.False(Object.FindObjectOfType<ChapterSelectController>().transform.Find("Purchase").gameObject.activeInHierarchy);
		}

		[Fact]
		public void TheStoreSocialAndNotificationScreensActOnTheirServices()
		{
			Boot(null);
			Press("Debug");

			Press("IAP");
			Press("Product Unavailable");
			Host.Frame();
			Assert.Contains("IAP_UNAVAILABLE", Labels());
			Press("ANY");
			Host.Frame();
			Assert.DoesNotContain("IAP_UNAVAILABLE", Labels());
			Press("Exit");

			Press("Social");
			Press("Login with : ");
			Press("Exit");

			Press("Notifications");
			Host.Frame();
			// The cancel button is drawn only while notifications are scheduled.
			Assert.DoesNotContain("Cancel scheduled notifications", Buttons());
			Press("Ask Permission");
			Press("REMINDER");
			Press("Schedule notification: REMINDER");
			Host.Frame();
			Assert.Contains("Scheduled notifications: 1", Labels());
			// The scheduled notification reaches the iOS local notification list.
			Assert.Equal("REMINDER", UnityEngine.iOS.NotificationServices.scheduledLocalNotifications.Single().alertBody);
			Press("Cancel scheduled notifications");
			Host.Frame();
			Assert.Contains("Scheduled notifications: 0", Labels());
		}

		[Fact]
		public void TheQualityLogAndUnlockScreensActOnTheGame()
		{
			Boot(null);
			Press("Debug");

			Press("Quality");
			Host.Frame();
			Assert.Contains("Quality: High", Labels());
			// One step down, from High to Medium, which turns anti-aliasing off.
			Press("<");
			Host.Frame();
			Assert.Contains("Quality: Medium", Labels());
			Assert.Equal(0, QualitySettings.antiAliasing);
			Press("Show FPS");
			Host.Frame();
			Assert.Contains(Labels(), label => label.EndsWith(" fps"));
			Press("Hide FPS");
			Press("Exit");

			Press("Log Filtering");
			Press("Disable All");
			// After Disable All, this turns on the IAP tag alone.
			Press("IAP");
			Assert.True(Sticky.Utils.Logger.CheckFilterContains(LogTag.IAP));
			Assert.False(Sticky.Utils.Logger.CheckFilterContains(LogTag.ADS));
			Press("Enable All");
			Assert.True(Sticky.Utils.Logger.CheckFilterContains(LogTag.ADS));
			Press("Exit");

			// Logged before the logs screen opens, which still shows it.
			Debug.Log("A message for the logs screen");
			Press("Logs");
			Host.Frame();
			Assert.Contains("A message for the logs screen", Labels());
			Press("Exit");

			Press("Unlock");
			Press("Unlock all missions");
			var objectives = GameHarness.Get<MissionObjectiveService>();
			foreach (var mission in GameHarness.Get<MissionDatabase>().Missions) {
				Assert.True(objectives.GetCollection(mission.MissionIdentifier).CurrentObjectives.OfType<CompleteMissionObjective>().Single().Completed);
			}
		}

		/// <summary>
		/// A two-cell floor with the player at x 1; addToLevel may be null.
		/// </summary>
		private static void Boot(System.Action addToLevel)
		{
			GameHarness.BootToWait(() => {
				GameHarness.Floor(2, 1);
				GameHarness.PlayerStart(new Vector3(1, 0, 0));
				if (addToLevel != null) {
					addToLevel();
				}
			});
		}

		/// <summary>
		/// Presses the drawn control with this label in the next GUI pass; a menu button that
		/// changes screen ends that pass, and the new screen is drawn from the next.
		/// </summary>
		private static void Press(string label)
		{
			GUI.PressNext(label);
			// The frame runs the GUI pass that presses the control.
			Host.Frame();
		}

		private static IEnumerable<string> Labels()
		{
			return GUI.Drawn.Where(control => control.Kind == "Label").Select(control => control.Text);
		}

		private static IEnumerable<string> Buttons()
		{
			return GUI.Drawn.Where(control => control.Kind == "Button").Select(control => control.Text);
		}
	}
}
