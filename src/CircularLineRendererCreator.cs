using UnityEngine;

namespace Game
{
	/// <summary>
	/// Builds a circle of line segments around a transform.
	/// </summary>
	public class CircularLineRendererCreator
	{
		private readonly Transform parent;
		private readonly float radius;
		private readonly Material material;
		private readonly int segments;
		private readonly float thickness;

		public CircularLineRendererCreator(Transform parent, float radius, Material material, int segments, float thickness) {
			this.parent = parent;
			this.radius = radius;
			this.material = material;
			this.segments = segments;
			this.thickness = thickness;
		}

		public void Create() {
			throw new System.NotImplementedException();
		}
	}
}
