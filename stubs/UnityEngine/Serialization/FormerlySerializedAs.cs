// Stand-in for the Unity engine: FormerlySerializedAs (an old field name).
using System;

namespace UnityEngine.Serialization {
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
	public class FormerlySerializedAsAttribute : Attribute {
	}
}
