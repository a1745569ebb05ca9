using Sticky.Utils.GameService;
using Sticky.Utils.Services;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
	/// <summary>
	/// Loads a mission's scene next to the scenes already open, and unloads it on clean-up.
	/// </summary>
	public class MissionLoaderService : IMissionLoader, IService
	{
		private AsyncOperation loading;

		public float Progress
		{
			get { return loading != null ? loading.progress : 0f; }
		}

		public IMissionData LoadedMission { get; private set; }

		/// <summary>
		/// The mission must be a MissionDatabase.MissionData, which names the scene.
		/// </summary>
		public void Load(IMissionData mission)
		{
			LoadedMission = mission;
			loading = SceneManager.LoadSceneAsync(((MissionDatabase.MissionData)mission).SceneName, LoadSceneMode.Additive);
		}

		public void CleanUp()
		{
			SceneManager.UnloadSceneAsync(((MissionDatabase.MissionData)LoadedMission).SceneName);
			LoadedMission = null;
			loading = null;
		}
	}
}
