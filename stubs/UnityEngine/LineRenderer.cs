// Stand-in for the Unity engine: LineRenderer (draws nothing; keeps its points and settings).
namespace UnityEngine {
	public class LineRenderer : Renderer {
		Vector3[] positions = new Vector3[0];

		public bool useWorldSpace { set { } }
		public bool loop { get; set; }
		public float widthMultiplier { set { } }

		public int positionCount {
			get => positions.Length;
			set => System.Array.Resize(ref positions, value);
		}

		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public Vector3 GetPosition(int index) => positions[index];
	}
}
