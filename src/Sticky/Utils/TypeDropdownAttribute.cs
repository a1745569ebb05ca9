using System;

namespace Sticky.Utils {
	/// <summary>
	/// A string field that holds the full name of a type deriving from BaseType, other than
	/// ExcludedTypes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class TypeDropdownAttribute : Attribute {
		public readonly Type BaseType;
		public readonly Type[] ExcludedTypes;

		public TypeDropdownAttribute(Type baseType, Type[] excludedTypes = null) {
			BaseType = baseType;
			ExcludedTypes = excludedTypes;
		}
	}
}
