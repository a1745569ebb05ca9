using UnityEngine;

namespace Game {
	/// <summary>
	/// Builds a circle of line segments around a transform.
	/// </summary>
	public class CircularLineRendererCreator {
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

		/// <summary>
		/// A closed line of the given segments in the parent's local XZ plane, centred on it.
		/// </summary>
		public void Create() {
			var line = parent.gameObject.AddComponent<LineRenderer>();
			line.sharedMaterial = material;
			line.useWorldSpace = false;
			line.loop = true;
			line.widthMultiplier = thickness;
			line.positionCount = segments;
			for (int i = 0; i < segments; i++) {
				float angle = 2f * Mathf.PI * i / segments;
				line.SetPosition(i, new Vector3(Mathf.Cos(angle) * radius, 0f, Mathf.Sin(angle) * radius));
			}
		}
	}
}
