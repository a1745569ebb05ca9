using System;

namespace Game
{
	/// <summary>
	/// A string field that holds the Resources path of an asset of type ResourceType.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class GUIDResourceAttribute : Attribute {
		public readonly Type ResourceType;

		public GUIDResourceAttribute(Type resourceType) {
			ResourceType = resourceType;
		}
	}
}
