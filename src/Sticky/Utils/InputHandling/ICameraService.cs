using UnityEngine;

namespace Sticky.Utils.InputHandling
{
	/// <summary>
	/// Gives the camera through which screen input is read.
	/// </summary>
	public interface ICameraService
	{
		Camera Camera { get; }
	}
}
