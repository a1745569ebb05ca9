using System;
using System.Collections.Generic;
using Sticky.Utils.Services;

namespace Sticky.Utils.Notifications
{
	/// <summary>
	/// Asks the platform for notification permission and schedules and cancels local notifications
	/// by type.
	/// </summary>
	public class LocalNotificationService : IService
	{
		public event Action NotificationPermissionGrantedEvent;

		public bool IngamePermissionRequested
		{
			get { throw new System.NotImplementedException(); }
		}

		public bool NativePermissionRequested
		{
			get { throw new System.NotImplementedException(); }
		}

		public bool NativePermissionGranted
		{
			get { throw new System.NotImplementedException(); }
		}

		public bool DontAskAgain
		{
			get { throw new System.NotImplementedException(); }
		}

		public IEnumerable<LocalNotification> ScheduledNotifications
		{
			get { throw new System.NotImplementedException(); }
		}

		public void RequestPermission(Action<bool> callback)
		{
			throw new System.NotImplementedException();
		}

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
			throw new System.NotImplementedException();
		}

		public void Schedule(LocalNotification notification)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// Cancels the scheduled notifications of one type, or all of them when no type is given.
		/// </summary>
		public void CancelAll(string type = null)
		{
			throw new System.NotImplementedException();
		}
	}
}
