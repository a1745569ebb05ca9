namespace Sticky.Utils.GameService
{
	/// <summary>
	/// A mission as the game services know it.
	/// </summary>
	public interface IMissionData
	{
		string MissionIdentifier { get; }
	}
}
