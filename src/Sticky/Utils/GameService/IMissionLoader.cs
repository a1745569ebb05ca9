namespace Sticky.Utils.GameService
{
	/// <summary>
	/// Loads a mission's scene and unloads it again.
	/// </summary>
	public interface IMissionLoader
	{
		/// <summary>
		/// From 0 when a load starts to 1 once the scene is loaded.
		/// </summary>
		float Progress { get; }
		IMissionData LoadedMission { get; }

		void Load(IMissionData mission);
		void CleanUp();
	}
}
