namespace Sticky.Utils.GameService
{
	/// <summary>
	/// Starts a loaded mission and stops it again.
	/// </summary>
	public interface IMissionActivator
	{
		void ActivateMission(IMissionData mission, bool startFlow);
		void StopActiveMission();
	}
}
