// Stand-in for the Unity engine: Application (data path under Host.DataFolder, log events).
using System;

namespace UnityEngine {
	public static class Application {
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceivedThreaded;

		public static string persistentDataPath => Host.DataFolder;
		public static int targetFrameRate { get; set; } = -1;

		internal static void Log(string condition, string stackTrace, LogType type) {
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
		}

		internal static void Reset() {
			logMessageReceivedThreaded = null;
			targetFrameRate = -1;
		}
	}
}
