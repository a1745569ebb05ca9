using UnityEngine;

namespace Sticky.Utils.DebugDrawing
{
	public static class GizmosUtils
	{
		/// <summary>
		/// Draws the edges of the bounds as gizmo lines.
		/// </summary>
		public static void DrawBounds(Bounds bounds)
		{
			throw new System.NotImplementedException();
		}
	}
}
