using System;

namespace Sticky.Utils {
	/// <summary>
	/// A string field that holds the full name of a type deriving from a base type, other than
	/// the excluded types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class TypeDropdownAttribute : Attribute {
		public TypeDropdownAttribute(Type baseType, Type[] excludedTypes = null) {
		}
	}
}
