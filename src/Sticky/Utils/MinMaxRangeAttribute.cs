using System;

namespace Sticky.Utils {
	/// <summary>
	/// Bounds of a MinMaxRange field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class MinMaxRangeAttribute : Attribute {
		public MinMaxRangeAttribute(float min, float max) {
		}
	}
}
