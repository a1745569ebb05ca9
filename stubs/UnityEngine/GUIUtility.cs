// Stand-in for the Unity engine: ExitGUI ends the current OnGUI call at once; the engine drops the
// exception it throws without logging it, as Unity does.
namespace UnityEngine {
	public static class GUIUtility {
		public static void ExitGUI() {
			throw new ExitGUIException();
		}
	}
}
