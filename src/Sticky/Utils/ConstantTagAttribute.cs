using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Sticky.Utils {
	/// <summary>
	/// A field that holds one of the constants of a constants type, of a value type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ConstantTagAttribute : Attribute {
		public ConstantTagAttribute(Type valueType, Type constantsType) {
		}

		/// <summary>
		/// The values of the string constants that a constants type declares.
		/// </summary>
		public static IEnumerable<string> ValuesOf(Type constantsType) {
			return constantsType.GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(field => field.IsLiteral && field.FieldType == typeof(string))
				.Select(field => (string)field.GetRawConstantValue());
		}
	}
}
