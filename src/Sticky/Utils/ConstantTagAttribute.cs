using System;

namespace Sticky.Utils {
	/// <summary>
	/// A field that holds one of the constants of type ConstantsType, of type ValueType.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ConstantTagAttribute : Attribute {
		public readonly Type ValueType;
		public readonly Type ConstantsType;

		public ConstantTagAttribute(Type valueType, Type constantsType) {
			ValueType = valueType;
			ConstantsType = constantsType;
		}
	}
}
