// Stand-in for the Unity engine: Debug (log calls raise Application's log events).
using System;

namespace UnityEngine {
	public static class Debug {
		public static void Log(object message) => Application.Log(message?.ToString() ?? "Null", "", LogType.Log);
		public static void LogWarning(object message) => Application.Log(message?.ToString() ?? "Null", "", LogType.Warning);
		/// <summary>
		/// The context object is ignored here; Unity uses it to link the log entry to that object.
		/// </summary>
		public static void LogWarning(object message, Object context) => LogWarning(message);
		public static void LogError(object message) => Application.Log(message?.ToString() ?? "Null", "", LogType.Error);
		public static void LogException(Exception exception) => Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
	}
}
