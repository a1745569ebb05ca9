using Sticky.Utils.Services;

namespace Game
{
	/// <summary>
	/// Game configuration values; Pricing indexes the price tier of the full-game products.
	/// </summary>
	public class ConfigService : IService
	{
		public int Pricing { get; set; }
	}
}
