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
			throw new System.NotImplementedException();
		}
	}
}
