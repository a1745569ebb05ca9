// Stand-in for the Unity engine: Application (platform, data path under Host.DataFolder, log events, Quit recorded).
using System;

namespace UnityEngine {
	public static class Application {
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceivedThreaded;

		public static string persistentDataPath => Host.DataFolder;
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate { get; set; } = -1;

		// True once Quit was called (the stand-in does not end the process).
		public static bool HasQuit { get; private set; }
		public static void Quit() => HasQuit = true;

		internal static void Log(string condition, string stackTrace, LogType type) {
			if (Host.LogToConsole) Console.WriteLine("[" + type + "] " + condition);
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
		}

		internal static void Reset() {
			logMessageReceivedThreaded = null;
			targetFrameRate = -1;
			HasQuit = false;
		}
	}
}
