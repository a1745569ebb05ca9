namespace Game
{
	/// <summary>
	/// Store product identifiers; the full-game unlock has one identifier per pricing configuration.
	/// </summary>
	public static class ProductIdConstants
	{
		public static readonly string[] PRODUCT_UNLOCK_FULL_GAME = { "unlock_full_game" };
	}
}
