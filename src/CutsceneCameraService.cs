using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Holds the camera of the running cutscene, if any.
	/// </summary>
	public class CutsceneCameraService : IService
	{
		public Camera Camera { get; set; }
	}
}
