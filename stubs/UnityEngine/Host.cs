// Stand-in for the Unity engine: the host entry (what Unity's player loop and devices do, driven by the host or a test).
using System;
using UnityEngine.SceneManagement;
using System.IO;

namespace UnityEngine {
	public static class Host {
		static string dataFolder;

		// Where Application.persistentDataPath and PlayerPrefs live; default a temp folder of this process.
		public static string DataFolder {
			get {
				if (dataFolder == null) DataFolder = Path.Combine(Path.GetTempPath(), "unity-standin-" + Environment.ProcessId);
				return dataFolder;
			}
			set {
				dataFolder = value;
				Directory.CreateDirectory(value);
				PlayerPrefs.Unload();
			}
		}

		// Destroys every object and clears scenes, time, input, scene builders, loaded resources and the engine's static events;
		// what the data folder holds (PlayerPrefs, the notification grant) stays.
		public static void Reset() {
			Engine.Reset();
			SceneManager.Reset();
			Time.Reset();
			Input.Reset();
			Resources.Reset();
			Animator.ResetAll();
			Application.Reset();
			PlayerPrefs.Unload();
			GUI.ResetState();
			Purchasing.StoreController.Reset();
			iOS.NotificationServices.Reset();
		}

		// One frame: Time advances 1/30 s × Time.timeScale; then host input, async scene loads, Start of new scripts,
		// Update, coroutines, Animator states, LateUpdate, OnGUI, and the Destroy calls of the frame take effect.
		public static void Frame() => Engine.Frame();

		public static void RegisterScene(string name, Action build) => SceneManager.Register(name, build);

		// Pointer (mouse button 0 / single touch) state read by Input from the next frame on.
		public static void SetPointer(Vector2 screenPosition, bool pressed) => Input.SetPointer(screenPosition, pressed);

		public static void SetKey(KeyCode key, bool pressed) => Input.SetKey(key, pressed);

		// Delivers OnPointerClick now to the active IPointerClickHandler whose transform.position is nearest on screen,
		// if it lies within EventSystem.TapRadius of the tap and no panel made after it covers it; otherwise to nothing.
		public static void Tap(Vector2 screenPosition) => EventSystems.EventSystem.Tap(screenPosition);
	}
}
