using System;

namespace Sticky.Utils {
	/// <summary>
	/// A string field that holds the full name of a type deriving from one of the base types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class MultiTypeDropdownAttribute : Attribute {
		public MultiTypeDropdownAttribute(params Type[] baseTypes) {
		}
	}
}
