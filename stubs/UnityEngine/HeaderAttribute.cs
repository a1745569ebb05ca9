// Stand-in for the Unity engine: HeaderAttribute (an inspector heading; no effect here).
using System;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute {
		public HeaderAttribute(string header) { }
	}
}
