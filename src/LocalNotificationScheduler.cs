/*
 * Schedules local notifications for players who have not unlocked the full game. It sets up a run
 * of REMINDER notifications and a one-off alert for when the ad timer's wait ends. The constructor
 * subscribes to the ad timer, to purchases (only while the game is still locked), and to
 * permission-granted when permission is missing. If permission is already granted, it cancels
 * everything and schedules right away. A purchase cancels all three notification categories this
 * class uses.
 */
using System;
using Sticky.Utils.Notifications;
using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.Purchasing;
namespace Game
{
	public class LocalNotificationScheduler : IService
	{
		private LocalNotificationService localNotificationService;
		private AdTimerService adTimerService;
		private GameInAppPurchaseService inAppPurchaseService;

		public LocalNotificationScheduler(
			Sticky.Utils.Notifications.LocalNotificationService localNotificationService,
			AdTimerService adTimerService,
			GameInAppPurchaseService inAppPurchaseService
		)
		{
			this.localNotificationService = localNotificationService;

			this.adTimerService = adTimerService;
			// This subscription is never removed. The handler path rechecks the wait length,
			// permission and unlock state on every call.
			this.adTimerService.AdTimerStartedEvent += AdTimerStartedEvent;

			this.inAppPurchaseService = inAppPurchaseService;
			if (!this.inAppPurchaseService.HasFullGameUnlocked())
			{
				inAppPurchaseService.InAppPurchaseBoughtEvent += InAppPurchaseBoughtEvent;
			}

			if (!localNotificationService.NativePermissionGranted)
			{
				localNotificationService.NotificationPermissionGrantedEvent +=
					NotificationPermissionGrantedEvent;
			}
			else
			{
				// Cancelling first means each construction starts from an empty schedule before
				// the reminders and the timer alert are added.
				this.localNotificationService.CancelAll();
				ScheduleRecurringReminderNotification();
				ScheduleTimerReminderNotification(this.adTimerService.RemainingSecondsToWait);
			}
		}

		/// <summary>
		/// Runs the same scheduling as the constructor's granted branch, but without cancelling all
		/// notifications first.
		/// </summary>
		private void NotificationPermissionGrantedEvent()
		{
			ScheduleRecurringReminderNotification();
			ScheduleTimerReminderNotification(adTimerService.RemainingSecondsToWait);
		}

		/// <summary>
		/// Schedules 62 REMINDER notifications. There is one a day for days 1 to 7, then one every
		/// second day from day 9, 55 times, with the last on day 117 (9 + 2×54). Existing REMINDER
		/// notifications are cancelled first, so each call replaces the series rather than adding
		/// to it. Nothing is scheduled without permission or once the game is unlocked.
		/// </summary>
		private void ScheduleRecurringReminderNotification()
		{
			if (!localNotificationService.NativePermissionGranted || inAppPurchaseService.HasFullGameUnlocked())
			{
				return;
			}

			localNotificationService.CancelAll("REMINDER");

			var dateToShow = DateTime.Now.AddDays(1);
			var notification =
				localNotificationService.GetOrCreateLocalNotification("REMINDER", dateToShow);
			localNotificationService.Schedule(notification);

			dateToShow = DateTime.Now.AddDays(2);
			notification =
				localNotificationService.GetOrCreateLocalNotification("REMINDER",
					dateToShow);
			localNotificationService.Schedule(notification);

			dateToShow = DateTime.Now.AddDays(3);
			notification =
				localNotificationService.GetOrCreateLocalNotification("REMINDER",
					dateToShow);
			localNotificationService.Schedule(notification);

			dateToShow = DateTime.Now.AddDays(4);
			notification =
				localNotificationService.GetOrCreateLocalNotification("REMINDER",
					dateToShow);
			localNotificationService.Schedule(notification);

			dateToShow = DateTime.Now.AddDays(5);
			notification = localNotificationService.GetOrCreateLocalNotification("REMINDER", dateToShow);
			localNotificationService.Schedule(notification);
			
			dateToShow = DateTime.Now.AddDays(6);
			notification = localNotificationService.GetOrCreateLocalNotification("REMINDER", dateToShow);
			localNotificationService.Schedule(notification);
			
			dateToShow = DateTime.Now.AddDays(7);
			notification = localNotificationService.GetOrCreateLocalNotification("REMINDER", dateToShow);
			localNotificationService.Schedule(notification);

			var daysToSkip = 9;
			for(int n = 0 ; n < 55 ; ++n)
			{
				// Each date is read from DateTime.Now at its own call, not from one shared start
				// time.
				dateToShow = DateTime.Now.AddDays(daysToSkip);
				notification = localNotificationService.GetOrCreateLocalNotification("REMINDER", dateToShow);
				localNotificationService.Schedule(notification);
				
				daysToSkip+= 2;
			}
		}

		private void AdTimerStartedEvent(int secondsToWait)
		{
			ScheduleTimerReminderNotification(secondsToWait);
		}

		/// <summary>
		/// Returns early for waits under 120 seconds, when permission is missing, or when the game
		/// is unlocked. It cancels both FREE_LEVEL_AVAILABLE and FREE_LEVELS_AVAILABLE but
		/// schedules only the plural one, at now plus secondsToWait. For example, 300 gives an
		/// alert five minutes from now.
		/// </summary>
		private void ScheduleTimerReminderNotification(int secondsToWait)
		{
			if (secondsToWait < 120 ||
			    !localNotificationService.NativePermissionGranted ||
			    inAppPurchaseService.HasFullGameUnlocked())
			{
				return;
			}

			localNotificationService.CancelAll("FREE_LEVEL_AVAILABLE");
			localNotificationService.CancelAll("FREE_LEVELS_AVAILABLE");

			var dateToShow = DateTime.Now.AddSeconds(secondsToWait);
			var notification = localNotificationService.GetOrCreateLocalNotification("FREE_LEVELS_AVAILABLE",
					dateToShow);
			localNotificationService.Schedule(notification);
		}

		/// <summary>
		/// The purchase arguments are ignored: whatever purchase raises this event, every category
		/// this class schedules is removed.
		/// </summary>
		private void InAppPurchaseBoughtEvent(
			string iapSKU,
			string iapPrice,
			ProductType purchasedItemCategory,
			string transactionId,
			string context)
		{
			localNotificationService.CancelAll("FREE_LEVEL_AVAILABLE");
			localNotificationService.CancelAll("FREE_LEVELS_AVAILABLE");
			localNotificationService.CancelAll("REMINDER");
		}
	}
}
