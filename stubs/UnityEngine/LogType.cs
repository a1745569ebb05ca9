// Stand-in for the Unity engine: LogType.
namespace UnityEngine {
	public enum LogType {
		Error,
		Warning,
		Log,
		Exception
	}
}
