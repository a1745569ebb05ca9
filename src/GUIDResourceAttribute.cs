using System;

namespace Game {
	/// <summary>
	/// A string field that holds the Resources path of an asset of a resource type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class GUIDResourceAttribute : Attribute {
		public GUIDResourceAttribute(Type resourceType) {
		}
	}
}
