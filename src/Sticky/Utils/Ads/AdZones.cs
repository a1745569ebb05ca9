using System.Collections.Generic;
using System.Linq;
using System.Reflection;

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
			return typeof(AdZones).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(field => field.IsLiteral && field.FieldType == typeof(string))
				.Select(field => (string)field.GetRawConstantValue());
		}
	}
}
