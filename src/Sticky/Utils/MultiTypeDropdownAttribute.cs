using System;

namespace Sticky.Utils {
	/// <summary>
	/// A string field that holds the full name of a type deriving from one of BaseTypes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class MultiTypeDropdownAttribute : Attribute {
		public readonly Type[] BaseTypes;

		public MultiTypeDropdownAttribute(params Type[] baseTypes) {
			BaseTypes = baseTypes;
		}
	}
}
