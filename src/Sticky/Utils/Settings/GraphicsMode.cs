namespace Sticky.Utils.Settings
{
	/// <summary>
	/// Graphics quality steps, lowest first.
	/// </summary>
	public enum GraphicsMode
	{
		VeryLow,
		Low,
		Medium,
		High,
		VeryHigh
	}
}
