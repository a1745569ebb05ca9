// Stand-in for the Unity engine: Camera (a fixed top-down projection: screen x = 540 + 100·world x, screen y = 960 + 100·world z).
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		public const float PixelsPerUnit = 100f;

		[SerializeField] DepthTextureMode m_DepthTextureMode;

		// The enabled camera tagged "MainCamera"; one is made when there is none.
		public static Camera main {
			get {
				Camera cam = Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
				if (cam != null) return cam;
				var go = new GameObject("Main Camera") { tag = "MainCamera" };
				return go.AddComponent<Camera>();
			}
		}

		public DepthTextureMode depthTextureMode { get => m_DepthTextureMode; set => m_DepthTextureMode = value; }
		public RenderTexture targetTexture { get; set; }

		// Draws nothing: the stand-in has no renderer.
		public void Render() { }

		internal static Vector2 Project(Vector3 world) => new Vector2(Screen.width / 2f + PixelsPerUnit * world.x, Screen.height / 2f + PixelsPerUnit * world.z);

		// z is the depth below the camera (camera height − world y).
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector2 p = Project(position);
			return new Vector3(p.x, p.y, transform.position.y - position.y);
		}

	}
}
