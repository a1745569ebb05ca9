// Stand-in for the Unity engine: the exception GUIUtility.ExitGUI throws to end an OnGUI call.
namespace UnityEngine {
	public class ExitGUIException : System.Exception {
	}
}
