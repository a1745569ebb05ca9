namespace Game
{
	/// <summary>
	/// The chapters missions are grouped in; each chapter's value is the index of its bit in the
	/// unlock mask.
	/// </summary>
	public enum MissionChapter
	{
		Dubai,
		Afghanistan,
		Orlando,
		ISS,
		None
	}
}
