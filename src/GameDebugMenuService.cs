/*
 * Game-side debug menu built on immediate-mode GUI. DrawContent, overridden from the base menu,
 * draws one screen chosen by currentState, and each screen's Exit button returns to ROOT. Screens
 * fetch game services from GlobalServiceLocator to force mission progress, trigger purchases,
 * fetch and show ads, schedule notifications and change quality settings. Unity log messages are
 * captured from the threaded log callback into logList, newest first and capped at MAX_LOGS, and
 * the Logs screen reads that list under the same lock. The static ShowFPS flag, toggled on the
 * Quality screen, is what the FPS meter overlay checks before drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sticky.Utils;
using Sticky.Utils.Ads;
using Sticky.Utils.Data;
using Sticky.Utils.DebugMenu;
using Sticky.Utils.ErrorHandling;
using Sticky.Utils.GameService;
using Sticky.Utils.Notifications;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;
using Sticky.Utils.Settings;
using Sticky.Utils.UnityIAP;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using Heyzap;

namespace Game
{
	public class GameDebugMenuService : DebugMenuBaseGUIService
	{
		/// <summary>
		/// One value per screen, and DrawContent maps each one to its draw method. The menu starts
		/// on ROOT, not on the first value.
		/// </summary>
		private enum MenuStates
		{
			UNLOCK,
			ROOT,
			SOCIAL,
			IAP,
			LOGS,
			LOG_FILTERING,
			QUALITY,
            ADS,
			NOTIFICATIONS
		}

		/// <summary>
		/// One captured log entry. Its text fields are fixed at construction, while showStackTrace
		/// is per-entry UI state that persists across passes because the same instance stays in
		/// logList.
		/// </summary>
		class LogData
		{
			public readonly string stackTrace;
			public readonly string Message;
			public readonly LogType LogType;
			bool showStackTrace;

			public LogData(string condition, string stackTrace, LogType logType)
			{
				// Long texts are cut to MAX_CHAR_COUNT - 20 characters and marked with an
				// ellipsis. A 70000-character trace becomes 65515 characters plus "...", 65518 in
				// total, which stays under the limit.
				if (stackTrace.Length > MAX_CHAR_COUNT)
				{
					stackTrace = stackTrace.Substring(0, MAX_CHAR_COUNT - 20);
					stackTrace += "...";
				}

				// The message gets the same cut as the stack trace.
				if (condition.Length > MAX_CHAR_COUNT)
				{
					condition = condition.Substring(0, MAX_CHAR_COUNT - 20);
					condition += "...";
				}

				this.Message = condition;
				this.stackTrace = stackTrace;
				this.LogType = logType;
			}

			public bool ShowStackTrace
			{
				get { return showStackTrace; }
			}

			public override string ToString()
			{
				return Message;
			}

			/// <summary>
			/// Draws the entry as a box row holding a type prefix, the message and a toggle, then a
			/// second box that holds the stack trace only while that toggle is on.
			/// </summary>
			public void Draw()
			{
				GUILayout.BeginVertical();
				GUILayout.BeginHorizontal("box");  // log
				switch (LogType)
				{
					case LogType.Warning:
						GUI.color = Color.yellow;
						GUILayout.Label("Warning : ");
						GUILayout.Label(Message);
						// GUI.color is global GUI state, so it is reset to white after the
						// coloured labels; otherwise every later control in the pass would be
						// tinted.
						GUI.color = Color.white;
						break;
					case LogType.Error:
						GUI.color = Color.red;
						GUILayout.Label("Error : ");
						GUILayout.Label(Message);
						GUI.color = Color.white;
						break;
					default:
						GUILayout.Label("Log : ");
						GUILayout.Label(Message);
						break;
				}
				// The toggle writes back into this entry, so expanding one entry's trace leaves
				// the others collapsed.
				showStackTrace = GUILayout.Toggle(showStackTrace, string.Empty);
				GUILayout.EndHorizontal();

				GUILayout.BeginHorizontal("box");  // stacktrace
				if (showStackTrace)
				{
					GUILayout.Label(stackTrace);
				}
				GUILayout.EndHorizontal();
				GUILayout.EndVertical();
			}
		}

		private const int MAX_CHAR_COUNT = 65535;
		/// <summary>
		/// Number of newest entries that logList keeps.
		/// </summary>
		private const int MAX_LOGS = 25;

		private MenuStates currentState = MenuStates.ROOT;
		/// <summary>
		/// Static so the FPSMeter component, which holds no reference to this service, can read it
		/// in its OnGUI. False keeps the overlay hidden until the Quality screen turns it on.
		/// </summary>
		public static bool ShowFPS = false;

		public GameDebugMenuService(UnityCallbackService unityCallbackService)
			: base(unityCallbackService)
		{
			// Removing before adding keeps this instance's Update subscribed only once, even if
			// the handler was already attached.
			unityCallbackService.UpdateEvent -= Update;
			unityCallbackService.UpdateEvent += Update;
			// Unity can raise this callback from any thread, which is why
			// OnLogMessageReceivedThreaded and DrawLogs both lock logList.
			Application.logMessageReceivedThreaded += OnLogMessageReceivedThreaded;
		}

		/// <summary>
		/// Marks done only the not-yet-completed CompleteMissionObjective entries of tutorial
		/// missions, then saves each such mission's objective collection. Other missions are
		/// skipped before their collection is fetched.
		/// </summary>
		public static void CompleteFTUEMainObjectives()
		{
			MissionObjectiveService missionObjectiveService = GlobalServiceLocator.Instance.Get<MissionObjectiveService>();
			
            foreach (var mission in GlobalServiceLocator.Instance.Get<MissionDatabase>().GetMissions())
            {
                if (!mission.Specification.PartOfTutorial) { continue; }
                IObjectiveCollection objectiveCollection = missionObjectiveService.GetCollection(mission.MissionIdentifier);
                foreach (Objective objective in objectiveCollection.CurrentObjectives)
                {
                    if (objective is CompleteMissionObjective && !objective.Completed)
                    {
                        ((CompleteMissionObjective)objective).SetCompleted();
                    }
                }
                // Saved once per tutorial mission, after all its objectives are updated.
                objectiveCollection.Save();
            }
		}

		/// <summary>
		/// Inserts at index 0 so the list reads newest first. When a 26th entry arrives,
		/// RemoveRange(25, 1) drops the oldest, which keeps exactly MAX_LOGS entries.
		/// </summary>
		private void OnLogMessageReceivedThreaded(string condition, string stackTrace, LogType type)
		{
			lock (logList)
			{
				logList.Insert(0, new LogData(condition, stackTrace, type));
				if (logList.Count > MAX_LOGS)
				{
					logList.RemoveRange(MAX_LOGS, logList.Count - MAX_LOGS);
				}
			}
		}

		/// <summary>
		/// Subscribed to the update event in the constructor, but does nothing.
		/// </summary>
		private void Update()
		{
		}

		/// <summary>
		/// A screen without a case here would draw nothing; every MenuStates value has one.
		/// </summary>
		protected override void DrawContent()
		{
			switch (currentState)
			{
				case MenuStates.ROOT:
					DrawRoot();
					break;

				case MenuStates.IAP:
					DrawIAP();
					break;

				case MenuStates.SOCIAL:
					DrawSocial();
					break;

				case MenuStates.UNLOCK:
					DrawUnlocks();
					break;

				case MenuStates.LOGS:
					DrawLogs();
					break;

				case MenuStates.LOG_FILTERING:
					DrawLogFiltering();
					break;

				case MenuStates.QUALITY:
					DrawQualitySettings();
					break;

				case MenuStates.ADS:
					DrawAds();
					break;

				case MenuStates.NOTIFICATIONS:
					DrawNotifications();
					break;
			}
		}

		/// <summary>
		/// Ends this GUI pass, so the new screen is drawn from the next one and no further control
		/// of the old screen is drawn in this one.
		/// </summary>
		private void SetState(MenuStates state)
		{
			currentState = state;
			GUIUtility.ExitGUI();
		}

		private void DrawRoot()
		{
			if (Button("Unlock"))
			{
				SetState(MenuStates.UNLOCK);
			}

			if (Button("IAP"))
			{
				SetState(MenuStates.IAP);
			}

			if (Button("Social"))
			{
				SetState(MenuStates.SOCIAL);
			}

			if (Button("Quality"))
			{
				SetState(MenuStates.QUALITY);
			}

			if (Button("Ads"))
			{
				SetState(MenuStates.ADS);
			}

			if (Button("Notifications"))
			{
				SetState(MenuStates.NOTIFICATIONS);
			}

			// Runs immediately, without leaving the root screen.
			if (Button("Complete FTUE objectives"))
			{
				CompleteFTUEMainObjectives();
			}

			if (Button("Give review"))
			{
				RateAppService ras = GlobalServiceLocator.Instance.Get<RateAppService>();
				// The do-nothing rating handler is created on first use and kept in a static
				// field, so later presses pass the same delegate instead of allocating a new one.
				ras.RateApp(emptyReviewHandler ?? (emptyReviewHandler = (bool didReview) => { }));
			}

			if (Button("Log Filtering"))
			{
				SetState(MenuStates.LOG_FILTERING);
			}

			if (Button("Logs"))
			{
				SetState(MenuStates.LOGS);
			}

			if (Button("Throw exception (crash test)"))
			{
				// Nothing here catches it, so it propagates out of DrawRoot and DrawContent.
				throw new InvalidOperationException("Totally broke the game!");
			}
		}

		private void DrawIAP()
		{
			// Flips the static forcePurchase flag on GameInAppPurchaseService. The label shows the
			// flag's value from before the click.
			if (Button("Toggle product owned: " + GameInAppPurchaseService.forcePurchase))
			{
				GameInAppPurchaseService.forcePurchase = !GameInAppPurchaseService.forcePurchase;
			}

			if (Button("Product Unavailable"))
			{
				GlobalServiceLocator.Instance.Get<ErrorPopupService>().ShowDialog("IAP_UNAVAILABLE", null, "ANY");
			}

			if (Button("Buy not existing product"))
			{
				// Requests the id "NoExistingProduct"; the result goes to ProductCallback, which
				// ignores it.
				GlobalServiceLocator.Instance.Get<GameInAppPurchaseService>().BuyProductID("NoExistingProduct", ProductCallback);
			}

			if (Button("Buy full game"))
			{
				GlobalServiceLocator.Instance.Get<GameInAppPurchaseService>().BuyFullGame(ProductCallback, "DEBUG_MENU");
			}

			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}
		}

		private void DrawSocial()
		{
			// Offers a login button until the platform reports the local user as authenticated.
			// The callback ignores the result, and the screen reflects it on a later pass by
			// reading authenticated again.
			if (!Social.Active.localUser.authenticated)
			{
				if (Button("Login with : " + Social.Active.localUser.userName))
				{
					Social.Active.localUser.Authenticate(delegate(bool success, string error)
						{
							if (success)
							{
							}
						});
				}
			}
			else
			{
				BeginCategory("Logged in with : " + Social.Active.localUser.userName);
				EndCategory();
			}

			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}
		}

        private void DrawAds()
        {
            // Disables every control on this screen, Exit included, while a fetch or show is
            // pending. Only the ad service callbacks clear those flags, and GUI.enabled is reset
            // at the end.
            UnityEngine.GUI.enabled = !isFetching && !isShowing;

            CenteredLabel("Selected Ad Zone: " + selectedAdZone);
            GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            // Draws one button per available zone; clicking one only changes selectedAdZone.
            string[] availableTypes = AdZones.GetAvailableTypes().ToArray();
            string zoneName;
            for (int i = 0; i < availableTypes.Length; i++)
            {
                zoneName = availableTypes[i];
                if (GUILayout.Button(zoneName))
                {
                    selectedAdZone = zoneName;
                }
            }
            // Availability is looked up once per zone and cached: "available" if either Heyzap ad
            // kind reports it, otherwise "unknown". Later changes show only after Fetch rewrites
            // the entry.
            if (!adZoneStatus.ContainsKey(selectedAdZone))
            {
                string availability = "unknown";
                if (HZVideoAd.IsAvailable(selectedAdZone) || HZIncentivizedAd.IsAvailable(selectedAdZone))
                {
                    availability = "available";
                }
                adZoneStatus.Add(selectedAdZone, availability);
            }
            // Seeds the show-result text so the indexer below always finds the selected zone.
            if (!adZoneShowResult.ContainsKey(selectedAdZone))
            {
                adZoneShowResult.Add(selectedAdZone, "Not shown yet");
            }
            GUILayout.FlexibleSpace();
            GUILayout.EndHorizontal();
            GUILayout.BeginVertical();
            GUILayout.Space(20);
            GUILayout.EndVertical();

            CenteredLabel(selectedAdZone + " is available: " + adZoneStatus[selectedAdZone]);
            // While a fetch is pending, the label gains "ing" and "...", for example "Fetch ing ad
            // for NONE...". The button is disabled at that point anyway.
            if (Button("Fetch " + (!isFetching ? string.Empty : "ing") + " ad for " + selectedAdZone + (!isFetching ? string.Empty : "...")))
            {
                // Shows "fetching..." until the callback replaces it with "true" or "false".
                adZoneStatus[selectedAdZone] = "fetching...";
                isFetching = true;
                // The zone is captured here so the result lands under the fetched zone even if the
                // selection changes meanwhile.
                string fetchedAdZone = selectedAdZone;
                GlobalServiceLocator.Instance.Get<AdService>().CheckIsInterstitialAvailable((success, provider) =>
                {
                    adZoneStatus[fetchedAdZone] = success ? "true" : "false";
                    isFetching = false;
                }, selectedAdZone);
            }
            GUILayout.BeginVertical();
            GUILayout.Space(20);
            GUILayout.EndVertical();
            GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            GUIStyle style = new GUIStyle(buttonStyle);
            style.wordWrap = true;
            GUILayout.Label("Last show result for " + selectedAdZone + ": \n" + adZoneShowResult[selectedAdZone], style);
            GUILayout.FlexibleSpace();
            GUILayout.EndHorizontal();
            if (Button("Show " + (!isShowing ? string.Empty : "ing") + " ad for " + selectedAdZone + (!isShowing ? string.Empty : "...")))
            {
                // Like fetchedAdZone, pins the zone that the result is stored under.
                string shownAdZone = selectedAdZone;
                isShowing = true;
                GlobalServiceLocator.Instance.Get<AdService>().ShowInterstitial((finishedWatching, wasAdShown, wasClicked, wasRewardedAd, provider) =>
                {
                    // The four flags reported by the ad service, one per line, replace the
                    // previous result for that zone.
                    adZoneShowResult[shownAdZone] = "finishedWatching: " + finishedWatching +
                        "\nwasAdShown: " + wasAdShown +
                        "\nwasClicked: " + wasClicked +
                        "\nwasRewardedAd: " + wasRewardedAd
                        ;
                    isShowing = false;
                }, selectedAdZone);
            }
            GUILayout.BeginVertical();
            GUILayout.Space(20);
            GUILayout.EndVertical();
            if (Button("Heyzap Test Suite"))
            {
                HeyzapAds.ShowMediationTestSuite();
            }
            if (Button("Exit"))
            {
                currentState = MenuStates.ROOT;
            }
            // Restores GUI.enabled, a global GUI state, so controls drawn later are not left
            // disabled.
            UnityEngine.GUI.enabled = true;
        }

		private void DrawNotifications()
		{
			LocalNotificationService notificationService = GlobalServiceLocator.Instance.Get<LocalNotificationService>();
			CenteredLabel("In-game permission requested: " + notificationService.IngamePermissionRequested);
			CenteredLabel("Native permission requested: " + notificationService.NativePermissionRequested);
			CenteredLabel("Native permission granted: " + notificationService.NativePermissionGranted);
			CenteredLabel("Don't ask again: " + notificationService.DontAskAgain);

			CenteredLabel("Selected notification type: " + selectedNotificationType);
			// Draws each notification type in its own row; clicking one sets
			// selectedNotificationType, which starts as "None".
			foreach (string type in LocalNotificationType.GetAvailableTypes())
			{
				GUILayout.BeginHorizontal();
				if (GUILayout.Button(type))
				{
					selectedNotificationType = type;
				}
				GUILayout.EndHorizontal();
			}
			// Asking for permission is offered only until native permission is granted; scheduling
			// and cancelling appear only after that.
			if (!notificationService.NativePermissionGranted)
			{
				if (Button("Ask Permission"))
				{
					// Same lazily created static do-nothing callback as the review handler.
					notificationService.RequestPermission(emptyPermissionCallback ?? (emptyPermissionCallback = (bool obj) => { }));
				}
			}
			if (notificationService.NativePermissionGranted)
			{
				CenteredLabel("Scheduled notifications: " + notificationService.ScheduledNotifications.Count());
				if (Button("Schedule notification: " + selectedNotificationType))
				{
					// Schedules the selected type to fire five seconds after the current time
					// service's reading, leaving the remaining options empty, zero or null.
					notificationService.Schedule(
							notificationService.GetOrCreateLocalNotification(
								selectedNotificationType,
								GlobalServiceLocator.Instance.Get<Sticky.Utils.CurrentTimeService>().Now.AddSeconds(5),
								string.Empty,
								StickyCalendarUnit.None,
								0,
								false,
								string.Empty,
								null,
								null,
								null
							)
						);
				}

				if (Button("Cancel scheduled notifications"))
				{
					notificationService.CancelAll();
				}
			}

			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}
		}

		private void DrawUnlocks()
		{
			if (Button("Unlock all missions"))
			{
				// Force-completes only the CompleteMissionObjective entries of every mission, then
				// persists through LocalDataManager once after the loop rather than per
				// collection.
				foreach (IMissionData mission in GlobalServiceLocator.Instance.Get<MissionDatabase>().Missions)
				{
					var objectives = GlobalServiceLocator.Instance.Get<MissionObjectiveService>().GetCollection(mission.MissionIdentifier);
					foreach (var objective in objectives.CurrentObjectives)
					{
						if (objective is CompleteMissionObjective)
						{
							objective.ForceComplete();
						}
					}
				}

				GlobalServiceLocator.Instance.Get<LocalDataManager>().Save();
			}

			if (Button("Complete all objectives"))
			{
				// Starts at None so the first mission's chapter differs from it and is unlocked.
				// After that, a chapter is unlocked each time it changes between consecutive
				// missions, so Dubai, Dubai, Afghanistan unlocks Dubai and then Afghanistan.
				var lastChapter = MissionChapter.None;
				foreach (IMissionData mission in GlobalServiceLocator.Instance.Get<MissionDatabase>().Missions)
				{
					var missionData = mission as MissionDatabase.MissionData;
					if (missionData.Chapter != lastChapter)
					{
						lastChapter = missionData.Chapter;
						GlobalServiceLocator.Instance.Get<MissionUnlockedService>().UnlockChapter(lastChapter);
					}
					var objectives = GlobalServiceLocator.Instance.Get<MissionObjectiveService>().GetCollection(mission.MissionIdentifier);
					foreach (var objective in objectives.CurrentObjectives)
					{
						// Every current objective is forced here, not only the mission-completion
						// ones.
						objective.ForceComplete();
					}
				}

				GlobalServiceLocator.Instance.Get<LocalDataManager>().Save();
			}

			if (Button("Complete Dubai objectives"))
			{
				// Unlocks the Afghanistan chapter, then forces the objectives of Dubai missions
				// only. The next two buttons follow the same pattern for Afghanistan then Orlando,
				// and Orlando then ISS.
				GlobalServiceLocator.Instance.Get<MissionUnlockedService>().UnlockChapter(MissionChapter.Afghanistan);
				foreach (IMissionData mission in GlobalServiceLocator.Instance.Get<MissionDatabase>().Missions)
				{
                    var missionData = mission as MissionDatabase.MissionData;
                    if (missionData.Chapter != MissionChapter.Dubai) continue;

					var objectives = GlobalServiceLocator.Instance.Get<MissionObjectiveService>().GetCollection(mission.MissionIdentifier);
					foreach (var objective in objectives.CurrentObjectives)
					{
						objective.ForceComplete();
					}
				}

				GlobalServiceLocator.Instance.Get<LocalDataManager>().Save();
			}

			if (Button("Complete Afghanistan objectives"))
			{
				GlobalServiceLocator.Instance.Get<MissionUnlockedService>().UnlockChapter(MissionChapter.Orlando);
				foreach (IMissionData mission in GlobalServiceLocator.Instance.Get<MissionDatabase>().Missions)
				{
					var missionData = mission as MissionDatabase.MissionData;
                    if (missionData.Chapter != MissionChapter.Afghanistan) continue;

					var objectives = GlobalServiceLocator.Instance.Get<MissionObjectiveService>().GetCollection(mission.MissionIdentifier);
					foreach (var objective in objectives.CurrentObjectives)
					{
						objective.ForceComplete();
					}
				}

				GlobalServiceLocator.Instance.Get<LocalDataManager>().Save();
			}

			if (Button("Complete Orlando objectives"))
			{
				GlobalServiceLocator.Instance.Get<MissionUnlockedService>().UnlockChapter(MissionChapter.ISS);
				foreach (IMissionData mission in GlobalServiceLocator.Instance.Get<MissionDatabase>().Missions)
				{
					var missionData = mission as MissionDatabase.MissionData;
					if (missionData.Chapter != MissionChapter.Orlando) continue;

					var objectives = GlobalServiceLocator.Instance.Get<MissionObjectiveService>().GetCollection(mission.MissionIdentifier);
					foreach (var objective in objectives.CurrentObjectives)
					{
						objective.ForceComplete();
					}
				}

				GlobalServiceLocator.Instance.Get<LocalDataManager>().Save();
			}

			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}
		}

		private void DrawLogs()
		{
			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}

			// The type filters are fields, so they persist across visits to this screen.
			GUILayout.BeginHorizontal("box");
			showLogs = GUILayout.Toggle(showLogs, "Logs");
			showWarnings = GUILayout.Toggle(showWarnings, "Warnings");
			showErrors = GUILayout.Toggle(showErrors, "Errors");
			GUILayout.EndHorizontal();

			// Iterates a copy, taken under the lock, because the log callback can insert into
			// logList from another thread while this loop runs.
			List<LogData> logListCopy;
			lock (logList)
			{
				logListCopy = new List<LogData>(logList);
			}
			foreach (LogData log in logListCopy)
			{
				// Only Log, Warning and Error entries can pass. Any other LogType, such as
				// Exception or Assert, matches none of the checks and is not drawn.
				if ((log.LogType == LogType.Log && showLogs) || (log.LogType == LogType.Warning && showWarnings) || (log.LogType == LogType.Error && showErrors))
				{
					log.Draw();
				}
			}
		}

		private void DrawLogFiltering()
		{
			// Enable All adds every tag to the Logger filter, and Disable All removes every tag
			// from it.
			if (Button("Enable All"))
			{
				foreach (var tag in LogTag.GetAvailableTypes())
				{
					Logger.AddTagToFilter(tag);
				}
			}
			if (Button("Disable All"))
			{
				foreach (var tag in LogTag.GetAvailableTypes())
				{
					Logger.RemoveTagFromFilter(tag);
				}
			}

			// Each tag button is green while the tag is in the filter and red otherwise, and a
			// click toggles the tag's membership.
			foreach (var tag in LogTag.GetAvailableTypes())
			{
				if (Button(tag, TextColor(Logger.CheckFilterContains(tag)), true, 5f))
				{
					if (Logger.CheckFilterContains(tag))
					{
						Logger.RemoveTagFromFilter(tag);
					}
					else
					{
						Logger.AddTagToFilter(tag);
					}
				}
			}

			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}
		}

		private void DrawQualitySettings()
		{
			GraphicsSettingsService graphicsSettings = GlobalServiceLocator.Instance.Get<GraphicsSettingsService>();
			// The mode is stepped as an int: "<" is disabled at 0 and ">" at 4, so clicks keep the
			// value within 0 to 4 before it is cast back to GraphicsMode.
			int currentSetting = (int)graphicsSettings.CurrentSetting;
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			GUI.enabled = currentSetting > 0;
			if (GUILayout.Button("<", buttonStyle))
			{
				graphicsSettings.CurrentSetting = (GraphicsMode)(currentSetting - 1);
			}
			GUI.enabled = true;
			GUILayout.Space(10);
			GUILayout.Label("Quality: " + graphicsSettings.CurrentSetting.ToString(), buttonStyle, GUILayout.Width(200));
			GUILayout.Space(10);
			GUI.enabled = currentSetting < 4;
			if (GUILayout.Button(">", buttonStyle))
			{
				graphicsSettings.CurrentSetting = (GraphicsMode)(currentSetting + 1);
			}
			GUI.enabled = true;
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();

			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			// The target framerate moves in steps of 10. From 60, ">" gives 70, 80, 90 and 100 and
			// is then disabled, while "<" is disabled once the rate is 10 or lower.
			GUI.enabled = Application.targetFrameRate > 10;
			if (GUILayout.Button("<", buttonStyle))
			{
				Application.targetFrameRate -= 10;
			}
			GUI.enabled = true;
			GUILayout.Space(10);
			GUILayout.Label("Target Framerate: " + Application.targetFrameRate, buttonStyle, GUILayout.Width(200));
			GUILayout.Space(10);
			GUI.enabled = Application.targetFrameRate < 100;
			if (GUILayout.Button(">", buttonStyle))
			{
				Application.targetFrameRate += 10;
			}
			GUI.enabled = true;
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();

			CenteredLabel("Resolution: " + Screen.width + "x" + Screen.height);
			// A master texture limit of 1 means textures load at half resolution.
			CenteredLabel("Texture Quality Halved: " + (QualitySettings.masterTextureLimit == 1));
			CenteredLabel("Anti-Aliasing: " + QualitySettings.antiAliasing);
			CenteredLabel("Anisotopric Filtering: " + QualitySettings.anisotropicFiltering);
			CenteredLabel("Shadow Quality: " + QualitySettings.shadows);
			CenteredLabel("Shadow Resolution: " + QualitySettings.shadowResolution);
			CenteredLabel("Soft Particles: " + QualitySettings.softParticles);
			CenteredLabel("Reflection Light Probes: " + QualitySettings.realtimeReflectionProbes);
			// Camera.main is null when no camera is tagged MainCamera, and the depth mode then
			// reads Unknown.
			CenteredLabel("Depth Texture: " + (Camera.main != null ? (Camera.main.depthTextureMode != DepthTextureMode.None).ToString() : "Unknown"));

			if (!ShowFPS)
			{
				if (Button("Show FPS"))
				{
					ShowFPS = !ShowFPS;
				}
			}
			if (ShowFPS)
			{
				if (Button("Hide FPS"))
				{
					ShowFPS = !ShowFPS;
				}
			}

			if (Button("Exit"))
			{
				currentState = MenuStates.ROOT;
			}
		}

		/// <summary>
		/// Centres a label in its own row by padding both sides with flexible space, using the base
		/// menu's buttonStyle.
		/// </summary>
		private void CenteredLabel(string text)
		{
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			GUILayout.Label(text, buttonStyle);
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
		}

		/// <summary>
		/// Receives the purchase results of both IAP buttons and ignores them.
		/// </summary>
		private void ProductCallback(bool success, Product product, string error)
		{
			//Do whatever you want with transaction.
		}

		/// <summary>
		/// Set when an ad fetch or show starts and cleared in the ad service callback; together
		/// they disable the ads screen until then.
		/// </summary>
		private bool isFetching;
		private bool isShowing;
		/// <summary>
		/// Both are keyed by ad zone name: the first holds availability text and the second holds
		/// the last show result.
		/// </summary>
		private Dictionary<string, string> adZoneStatus = new Dictionary<string, string>();
		private Dictionary<string, string> adZoneShowResult = new Dictionary<string, string>();

		private bool showErrors = true;
		private bool showWarnings = true;
		private bool showLogs = true;

		/// <summary>
		/// The selection before any zone button is pressed; it is used as a key like any other
		/// zone.
		/// </summary>
		private string selectedAdZone = "NONE";
		private string selectedNotificationType = "None";
		/// <summary>
		/// Guarded by its own lock, which the log callback and DrawLogs share.
		/// </summary>
		private List<LogData> logList = new List<LogData>();

		/// <summary>
		/// Green marks a tag that is in the log filter, and red marks one that is not.
		/// </summary>
		private Color TextColor(bool value)
		{
			if (value)
			{
				return Color.green;
			}
			return Color.red;
		}

		/// <summary>
		/// Static caches for the do-nothing callbacks, created on first use and shared by every
		/// instance.
		/// </summary>
		static RateAppService.AppRatedHandler emptyReviewHandler;
		static Action<bool> emptyPermissionCallback;
	}
}
