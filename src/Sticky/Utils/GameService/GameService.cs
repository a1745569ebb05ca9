using Sticky.Utils.Services;

namespace Sticky.Utils.GameService
{
	/// <summary>
	/// Leaves the running level: stops the active mission and unloads its scene.
	/// </summary>
	public class GameService : IService
	{
		private readonly IMissionActivator missionActivator;
		private readonly IMissionLoader missionLoader;

		public GameService(IMissionActivator missionActivator, IMissionLoader missionLoader)
		{
			this.missionActivator = missionActivator;
			this.missionLoader = missionLoader;
		}

		/// <summary>
		/// A pre-level quit leaves before the loaded mission was activated, so there is nothing to
		/// stop, only the scene to unload.
		/// </summary>
		public void Quit(bool preLevelQuit)
		{
			if (!preLevelQuit)
			{
				missionActivator.StopActiveMission();
			}
			missionLoader.CleanUp();
		}
	}
}
