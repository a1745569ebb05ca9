using System;

namespace Sticky.Utils {
	/// <summary>
	/// Bounds of a MinMaxRange field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class MinMaxRangeAttribute : Attribute {
		public readonly float Min;
		public readonly float Max;

		public MinMaxRangeAttribute(float min, float max) {
			Min = min;
			Max = max;
		}
	}
}
