using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Captures what a camera sees into a texture and keeps the last capture.
	/// </summary>
	public class ScreenCaptureService : IService
	{
		public Texture LastResult { get; private set; }

		public void CaptureFromCamera(Camera camera, int width, int height)
		{
			var target = new RenderTexture(width, height, 24);
			RenderTexture previous = camera.targetTexture;
			camera.targetTexture = target;
			camera.Render();
			camera.targetTexture = previous;
			LastResult = target;
		}
	}
}
