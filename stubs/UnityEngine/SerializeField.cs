// Stand-in for the Unity engine: SerializeField (a non-public field Unity serializes).
using System;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {
	}
}
