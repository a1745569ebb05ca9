using System;
using System.Collections.Generic;
using I2.Loc;
using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.iOS;

namespace Sticky.Utils.Notifications
{
	/// <summary>
	/// Asks the platform for notification permission and schedules and cancels local notifications
	/// by type.
	/// </summary>
	public class LocalNotificationService : IService
	{
		private const string INGAME_PERMISSION_REQUESTED = "NotificationIngamePermissionRequested";
		private const string NATIVE_PERMISSION_REQUESTED = "NotificationNativePermissionRequested";

		public event Action NotificationPermissionGrantedEvent;

		private List<LocalNotification> scheduledNotifications = new List<LocalNotification>();

		public bool IngamePermissionRequested
		{
			get { return PlayerPrefs.GetInt(INGAME_PERMISSION_REQUESTED, 0) == 1; }
		}

		public bool NativePermissionRequested
		{
			get { return PlayerPrefs.GetInt(NATIVE_PERMISSION_REQUESTED, 0) == 1; }
		}

		public bool NativePermissionGranted
		{
			get { return NotificationServices.enabledNotificationTypes != NotificationType.None; }
		}

		/// <summary>
		/// The platform asks only once: a refused permission is not asked for again.
		/// </summary>
		public bool DontAskAgain
		{
			get { return NativePermissionRequested && !NativePermissionGranted; }
		}

		public IEnumerable<LocalNotification> ScheduledNotifications
		{
			get { return scheduledNotifications; }
		}

		public void RequestPermission(Action<bool> callback)
		{
			PlayerPrefs.SetInt(INGAME_PERMISSION_REQUESTED, 1);
			if (!NativePermissionGranted && !DontAskAgain)
			{
				PlayerPrefs.SetInt(NATIVE_PERMISSION_REQUESTED, 1);
				NotificationServices.RegisterForNotifications(NotificationType.Alert | NotificationType.Badge | NotificationType.Sound);
				if (NativePermissionGranted && NotificationPermissionGrantedEvent != null)
				{
					NotificationPermissionGrantedEvent();
				}
			}
			callback(NativePermissionGranted);
		}

		/// <summary>
		/// The scheduled notification of that type and fire date, or a new one whose texts are the
		/// translations of the body (the type when empty) and title terms, formatted with their
		/// arguments. StickyCalendarUnit.None is the only interval: nothing repeats.
		/// </summary>
		public LocalNotification GetOrCreateLocalNotification(
			string type,
			DateTime fireDate,
			string body = "",
			StickyCalendarUnit repeatInterval = StickyCalendarUnit.None,
			int badgeNumber = 0,
			bool hasAction = false,
			string soundName = "",
			string[] bodyArguments = null,
			string title = null,
			string[] titleArguments = null)
		{
			LocalNotification scheduled = scheduledNotifications.Find(n => n.Type == type && n.Native.fireDate == fireDate);
			if (scheduled != null)
			{
				return scheduled;
			}

			var native = new UnityEngine.iOS.LocalNotification();
			native.fireDate = fireDate;
			native.alertBody = Translate(string.IsNullOrEmpty(body) ? type : body, bodyArguments);
			native.alertTitle = title == null ? null : Translate(title, titleArguments);
			native.applicationIconBadgeNumber = badgeNumber;
			native.hasAction = hasAction;
			native.soundName = soundName;
			return new LocalNotification(type, native);
		}

		public void Schedule(LocalNotification notification)
		{
			if (!scheduledNotifications.Contains(notification))
			{
				NotificationServices.ScheduleLocalNotification(notification.Native);
				scheduledNotifications.Add(notification);
			}
		}

		/// <summary>
		/// Cancels the scheduled notifications of one type, or all of them when no type is given.
		/// </summary>
		public void CancelAll(string type = null)
		{
			foreach (LocalNotification notification in scheduledNotifications.FindAll(n => type == null || n.Type == type))
			{
				NotificationServices.CancelLocalNotification(notification.Native);
				scheduledNotifications.Remove(notification);
			}
		}

		private static string Translate(string term, string[] arguments)
		{
			string text = LocalizationManager.GetTermTranslation(term) ?? term;
			return arguments == null ? text : string.Format(text, arguments);
		}
	}
}
