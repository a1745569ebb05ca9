using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.CameraControl
{
	/// <summary>
	/// Colour fades over the camera, each kept under the context that added it.
	/// </summary>
	public class CameraFaderService : IService
	{
		public void AddFade(Color from, Color to, float duration, object context)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveFade(float duration, object context)
		{
			throw new System.NotImplementedException();
		}
	}
}
