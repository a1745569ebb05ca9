namespace Sticky.Utils.GameService
{
	/// <summary>
	/// Knows the mission the player has chosen.
	/// </summary>
	public interface IMissionSelector
	{
		IMissionData CurrentMission { get; }
	}
}
