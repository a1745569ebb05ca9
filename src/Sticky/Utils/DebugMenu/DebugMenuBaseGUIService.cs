using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.DebugMenu
{
	/// <summary>
	/// Base of an immediate-mode debug menu: subclasses draw their screens in DrawContent with the
	/// helpers below.
	/// </summary>
	public abstract class DebugMenuBaseGUIService : IService
	{
		protected GUIStyle buttonStyle;

		private UnityCallbackService unityCallbackService;

		protected DebugMenuBaseGUIService(UnityCallbackService unityCallbackService)
		{
			this.unityCallbackService = unityCallbackService;
		}

		protected abstract void DrawContent();

		protected bool Button(string text)
		{
			throw new System.NotImplementedException();
		}

		protected bool Button(string text, Color textColor, bool leftAligned, float padding)
		{
			throw new System.NotImplementedException();
		}

		protected void BeginCategory(string title)
		{
			throw new System.NotImplementedException();
		}

		protected void EndCategory()
		{
			throw new System.NotImplementedException();
		}
	}
}
