using System;

namespace Sticky.Utils {
	/// <summary>
	/// A range of floats.
	/// </summary>
	[Serializable]
	public struct MinMaxRange {
		public float Min;
		public float Max;
	}
}
