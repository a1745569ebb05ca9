// Stand-in for the Unity engine: LogType.
namespace UnityEngine {
	public enum LogType {
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}
}
