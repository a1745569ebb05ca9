// Stand-in for the Unity engine: Rect (2D rectangle math).
using System;

namespace UnityEngine {
	[Serializable]
	public struct Rect {
		float m_XMin, m_YMin, m_Width, m_Height;

		public Rect(float x, float y, float width, float height) { m_XMin = x; m_YMin = y; m_Width = width; m_Height = height; }
		public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
	}
}
