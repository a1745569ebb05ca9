using System.Collections.Generic;

namespace Sticky.Utils.Ads
{
	/// <summary>
	/// The ad zone ids, as string constants.
	/// </summary>
	public class AdZones
	{
		public const string LEVEL_START = "LEVEL_START";
		public const string INTERSTITIAL = "INTERSTITIAL";

		/// <summary>
		/// The values of the constants declared here.
		/// </summary>
		public static IEnumerable<string> GetAvailableTypes()
		{
			return ConstantTagAttribute.ValuesOf(typeof(AdZones));
		}
	}
}
