using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.DebugMenu
{
	/// <summary>
	/// Base of an immediate-mode debug menu: subclasses draw their screens in DrawContent with the
	/// helpers below. Closed, the menu draws only its "Debug" button; open, a "Close" button and
	/// the content.
	/// </summary>
	public abstract class DebugMenuBaseGUIService : IService
	{
		protected GUIStyle buttonStyle = new GUIStyle();

		private bool open;

		protected DebugMenuBaseGUIService(UnityCallbackService unityCallbackService)
		{
			unityCallbackService.OnGUIEvent += OnGUI;
		}

		protected abstract void DrawContent();

		protected bool Button(string text)
		{
			return Button(text, Color.white, false, 0f);
		}

		protected bool Button(string text, Color textColor, bool leftAligned, float padding)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Space(padding);
			if (!leftAligned)
			{
				GUILayout.FlexibleSpace();
			}
			Color color = GUI.color;
			GUI.color = textColor;
			bool pressed = GUILayout.Button(text, buttonStyle);
			GUI.color = color;
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			return pressed;
		}

		protected void BeginCategory(string title)
		{
			GUILayout.BeginVertical();
			GUILayout.Label(title, buttonStyle);
		}

		protected void EndCategory()
		{
			GUILayout.EndVertical();
		}

		private void OnGUI()
		{
			if (!open)
			{
				open = GUILayout.Button("Debug", buttonStyle);
				return;
			}

			if (Button("Close"))
			{
				open = false;
				return;
			}
			DrawContent();
		}
	}
}
