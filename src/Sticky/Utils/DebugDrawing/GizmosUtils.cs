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
            Vector3 min = bounds.min;
            Vector3 max = bounds.max;
            for (int i = 0; i < 4; i++)
            {
                // The four edges along each axis, at the corners of the other two.
                float a = (i & 1) == 0 ? 0f : 1f;
                float b = (i & 2) == 0 ? 0f : 1f;
                Gizmos.DrawLine(Corner(min, max, 0f, a, b), Corner(min, max, 1f, a, b));
                Gizmos.DrawLine(Corner(min, max, a, 0f, b), Corner(min, max, a, 1f, b));
                Gizmos.DrawLine(Corner(min, max, a, b, 0f), Corner(min, max, a, b, 1f));
            }
        }

        private static Vector3 Corner(Vector3 min, Vector3 max, float x, float y, float z)
        {
            return new Vector3(Mathf.Lerp(min.x, max.x, x), Mathf.Lerp(min.y, max.y, y), Mathf.Lerp(min.z, max.z, z));
        }
    }
}
