using Sticky.Utils.InputHandling;
using Sticky.Utils.Services;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Holds the camera that shows the level.
	/// </summary>
	public class LevelCameraService : IService, ICameraService
	{
		public Camera Camera { get; set; }
	}
}
