// Stand-in for the Unity engine: Gizmos (editor drawing; nothing is drawn, the color is kept).
namespace UnityEngine {
	public static class Gizmos {
		public static Color color { get; set; } = Color.white;

		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
